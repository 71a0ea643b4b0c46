// Stand-in for the Unity engine, not the engine itself: the UI components the scripts in src/ set.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Scrollbar : Component
    {
        public float size;
    }
}
