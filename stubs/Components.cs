// Stand-in for the Unity engine, not the engine itself: physics, animation and sound components
// with only the members that the scripts in src/ and the host call. Nothing here simulates.
namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse
    }

    /// <summary>Mass 1 and no gravity; it moves nothing by itself.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            velocity = velocity + new Vector3(x, y, z);
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>A played state lasts one clip length of game time, then the default state is current.</summary>
    public class Animator : Component
    {
        const string DefaultState = "Idle";
        const float ClipLength = 1;
        public float speed = 1;
        string State = DefaultState;
        float PlayedAt;

        public string currentState { get { return Time.time - PlayedAt < ClipLength ? State : DefaultState; } }

        public void Play(string stateName)
        {
            State = stateName;
            PlayedAt = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(currentState);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string Name;

        internal AnimatorStateInfo(string name)
        {
            Name = name;
        }

        public bool IsName(string name)
        {
            return Name == name;
        }
    }

    /// <summary>Plays no sound: it counts how often it was played.</summary>
    public class AudioSource : Component
    {
        public int playCount;

        public void Play()
        {
            playCount++;
        }
    }
}
