// Stand-in for the Unity engine, not the engine itself: the player loop that builds a scene and
// sends the scripts' messages, and the small engine classes that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        /// <summary>Each scene's builder by build index; it returns the scene's objects in order.</summary>
        public static List<Func<GameObject[]>> Scenes = new List<Func<GameObject[]>>();
        public static List<GameObject> Objects = new List<GameObject>();
        public static bool Quitting;
        internal static List<GameObject> Destroyed = new List<GameObject>();
        internal static int NextLevel = -1;

        /// <summary>Starts a run: time at full speed, nothing held, and the scene loaded.</summary>
        public static void Boot(int index)
        {
            Time.timeScale = 1;
            Quitting = false;
            Input.Next(new Dictionary<string, float>(), new string[0]);
            Input.Next(new Dictionary<string, float>(), new string[0]);
            Load(index);
        }

        static void Load(int index)
        {
            Application.loadedLevel = index;
            NextLevel = -1;
            Destroyed.Clear();
            Objects = new List<GameObject>(Scenes[index]());
            foreach (GameObject Each in Objects.ToArray())
            {
                Send(Each, "Awake");
            }
        }

        /// <summary>
        /// One frame: Start where due, FixedUpdate and the reported trigger contacts (Tag, OtherTag)
        /// unless time stands still, Update, then destroys and scene loads.
        /// </summary>
        public static void Frame(Dictionary<string, float> axes, IEnumerable<string> held, IEnumerable<string[]> touches)
        {
            Input.Next(axes, held);
            Time.time += Time.deltaTime;
            GameObject[] Scene = Objects.ToArray();
            foreach (GameObject Each in Scene)
            {
                Send(Each, "Start");
            }
            if (Time.timeScale > 0)
            {
                foreach (GameObject Each in Scene)
                {
                    Send(Each, "FixedUpdate");
                }
                foreach (string[] Touch in touches)
                {
                    GameObject Target = GameObject.FindWithTag(Touch[0]);
                    if (Target != null)
                    {
                        Send(Target, "OnTriggerEnter", new GameObject(Touch[1]) { tag = Touch[1] }.AddComponent<Collider>());
                    }
                }
            }
            foreach (GameObject Each in Scene)
            {
                Send(Each, "Update");
            }
            Objects.RemoveAll(Destroyed.Contains);
            Destroyed.Clear();
            if (NextLevel >= 0)
            {
                Load(NextLevel);
            }
        }

        /// <summary>Calls the message, private or public, on each behaviour of an active object; Start only once.</summary>
        internal static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour Script in target.GetComponents<MonoBehaviour>())
            {
                if (!target.activeSelf || (message == "Start" && Script.Started))
                {
                    continue;
                }
                Script.Started |= message == "Start";
                MethodInfo Method = Script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (Method != null)
                {
                    Method.Invoke(Script, args);
                }
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static float time;

        /// <summary>The fixed step scaled by timeScale.</summary>
        public static float deltaTime { get { return Engine.FixedStep * timeScale; } }
    }

    public static class Random
    {
        static System.Random Generator = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return Generator.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void Quit()
        {
            Engine.Quitting = true;
        }
    }

    public enum DeviceType
    {
        Desktop,
        Handheld
    }

    public static class SystemInfo
    {
        /// <summary>Set by the host; Desktop unless it says Handheld.</summary>
        public static DeviceType deviceType = DeviceType.Desktop;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds the scene anew at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.NextLevel = sceneBuildIndex;
        }
    }
}
