// Stand-in for the Unity engine: the host's side (scenes, frames, triggers), time, input and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pending;
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static string scene;

        // A fresh start: every object goes, kept ones too, and the scene is built.
        public static void Begin(string sceneName)
        {
            objects.ForEach(o => o.kept = false);
            Time.time = 0;
            Input.Clear();
            AudioSource.played.Clear();
            pending = null;
            Load(sceneName);
        }

        static void Load(string sceneName)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (!o.kept)
                {
                    Object.Destroy(o);
                }
            }
            scene = sceneName;
            if (builders.TryGetValue(sceneName, out Action build))
            {
                build();
            }
        }

        // Takes an object out of the scene, as a prefab that only its copies join.
        public static void Prefab(GameObject o)
        {
            objects.Remove(o);
        }

        public static void Frame()
        {
            List<MonoBehaviour> fresh;
            while ((fresh = Scripts().FindAll(s => !s.started)).Count > 0)
            {
                foreach (MonoBehaviour script in fresh)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            // Runs exactly one FixedUpdate pass per Update pass, and Time.time advances by
            // fixedDeltaTime; Unity may run several fixed steps per frame, or none.
            Run("FixedUpdate");
            Run("Update");
            Time.time += Time.fixedDeltaTime;
            Input.Clear();
            if (pending != null)
            {
                string next = pending;
                pending = null;
                Load(next);
            }
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.gameObject.destroyed)
                {
                    script.Call(message);
                }
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
            {
                foreach (Component component in o.components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        public static void Enter(GameObject a, GameObject b)
        {
            Send(a, b, "OnTriggerEnter2D");
            Send(b, a, "OnTriggerEnter2D");
        }

        public static void Exit(GameObject a, GameObject b)
        {
            Send(a, b, "OnTriggerExit2D");
            Send(b, a, "OnTriggerExit2D");
        }

        static void Send(GameObject to, GameObject other, string message)
        {
            foreach (Component component in to.components.ToArray())
            {
                (component as MonoBehaviour)?.Call(message, other.GetComponent<Collider2D>());
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float fixedDeltaTime = 0.02f;
    }

    public enum KeyCode
    {
        A
    }

    public static class Input
    {
        public static HashSet<string> keys = new HashSet<string>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        public static bool GetKeyDown(string name)
        {
            return keys.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key.ToString().ToLower());
        }

        public static float GetAxis(string axisName)
        {
            // Gives the value set for this frame, or 0 for any unset name, without the smoothing
            // Unity applies to keyboard axes.
            axes.TryGetValue(axisName, out float value);
            return value;
        }

        internal static void Clear()
        {
            keys.Clear();
            axes.Clear();
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
