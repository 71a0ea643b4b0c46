// Stand-in for the Unity engine, not the engine itself: Object, GameObject, Component and
// MonoBehaviour with only the members that the scripts in src/ and the host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Clones a GameObject with its components into the scene; a field that points at one of the
        /// original's own components points at the clone's.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject Source = (GameObject)original;
            GameObject Clone = new GameObject(Source.name + "(Clone)") { tag = Source.tag };
            Clone.SetActive(Source.activeSelf);
            Clone.transform.position = position;
            Clone.transform.rotation = rotation;
            foreach (Component Part in Source.Components.Skip(1))
            {
                Clone.Components.Add(Part.CloneTo(Clone));
            }
            foreach (Component Copy in Clone.Components)
            {
                foreach (FieldInfo Field in Copy.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    int Index = Source.Components.IndexOf(Field.GetValue(Copy) as Component);
                    if (Index >= 0)
                    {
                        Field.SetValue(Copy, Clone.Components[Index]);
                    }
                }
            }
            Engine.Objects.Add(Clone);
            Engine.Send(Clone, "Awake");
            return Clone;
        }

        /// <summary>Takes the object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroyed.Add((GameObject)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CloneTo(GameObject owner)
        {
            Component Copy = (Component)MemberwiseClone();
            Copy.gameObject = owner;
            return Copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool Started;
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get { return (Transform)Components[0]; } }
        internal List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T Part = new T { gameObject = this };
            Components.Add(Part);
            return Part;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return Components.OfType<T>().ToArray();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>The first active object in the scene with this tag, or null.</summary>
        public static GameObject FindWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(Each => Each.activeSelf && Each.tag == tag);
        }
    }
}
