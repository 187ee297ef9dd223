// Stand-in for the Unity engine: objects, components and scripts, as far as the game's scripts use them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            // Takes effect at once and casts to GameObject, so destroying a component throws here.
            // Unity can also destroy components, and it delays the destruction until after the
            // current update loop.
            obj.destroyed = true;
            Engine.objects.Remove((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    // MemberwiseClone copies fields as they are, so references into the original
                    // object keep pointing at it, whereas Unity's Instantiate re-points them to
                    // the copy.
                    copy.Add(component.CopyTo(copy));
                }
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls a message method such as Start or OnTriggerEnter2D, public or private, if the script has it.
        internal void Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                (component as MonoBehaviour)?.Call(methodName);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.tag == tag).ToArray();
        }
    }
}
