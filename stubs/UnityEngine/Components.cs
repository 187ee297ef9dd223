// Stand-in for the Unity engine: physics bodies and colliders (not simulated), camera, sound, animation and sprites.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public float mass = 1;

        /// <summary>
        /// Changes velocity at once by force × fixedDeltaTime / mass, so (0, 300) on mass 1 adds 6
        /// to y. Unity instead applies the force at the next physics step.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * (Time.fixedDeltaTime / mass);
        }
    }

    // A box of the given size around its transform's position.
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (GameObject o in Engine.objects)
            {
                Collider2D collider = o.GetComponent<Collider2D>();
                if (collider != null && (layerMask & 1 << o.layer) != 0)
                {
                    float dx = Math.Max(Math.Abs(point.x - o.transform.position.x) - collider.size.x / 2, 0);
                    float dy = Math.Max(Math.Abs(point.y - o.transform.position.y) - collider.size.y / 2, 0);
                    if (dx * dx + dy * dy <= radius * radius)
                    {
                        return collider;
                    }
                }
            }
            return null;
        }
    }

    // An orthographic camera of size 5.
    public class Camera : Component
    {
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 10f / Screen.height;
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z + position.z);
        }
    }

    public class AudioClip : Object
    {
    }

    // Plays nothing: each clip is recorded for the host.
    public class AudioSource : Component
    {
        public static List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.GetValueOrDefault(name);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
    }

    // No art ships with the project, so no path holds any.
    public static class Resources
    {
        public static T[] LoadAll<T>(string path) where T : Object
        {
            return new T[0];
        }
    }
}
