// Stand-in for the Unity engine: vectors, layer masks and the math the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        /// <summary>
        /// Compares exactly, whereas Unity's == also counts nearly equal vectors as equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override bool Equals(object other)
        {
            return other is Vector2 v && this == v;
        }

        public override int GetHashCode()
        {
            return (x, y).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3
    {
        public static Vector3 zero = new Vector3(0, 0, 0);
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// All four components are zero here, unlike Unity's identity, which is (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity = new Quaternion();
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    public static class Mathf
    {
        static readonly int[] permutation = Shuffle();

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        // Perlin's gradient noise in two dimensions, mapped from -1..1 to 0..1.
        public static float PerlinNoise(float x, float y)
        {
            float fx = (float)Math.Floor(x);
            float fy = (float)Math.Floor(y);
            int xi = (int)fx & 255;
            int yi = (int)fy & 255;
            x -= fx;
            y -= fy;
            float u = Fade(x);
            float v = Fade(y);
            int a = permutation[xi] + yi;
            int b = permutation[xi + 1] + yi;
            float bottom = Lerp(Gradient(permutation[a], x, y), Gradient(permutation[b], x - 1, y), u);
            float top = Lerp(Gradient(permutation[a + 1], x, y - 1), Gradient(permutation[b + 1], x - 1, y - 1), u);
            // Clamped into 0..1, whereas Unity's PerlinNoise can return values slightly outside
            // that range; values from this seeded table need not match Unity's.
            return Math.Clamp((Lerp(bottom, top, v) + 1) / 2, 0f, 1f);
        }

        static float Fade(float t)
        {
            return t * t * t * (t * (t * 6 - 15) + 10);
        }

        static float Lerp(float a, float b, float t)
        {
            return a + t * (b - a);
        }

        static float Gradient(int hash, float x, float y)
        {
            switch (hash & 3)
            {
                case 0: return x + y;
                case 1: return -x + y;
                case 2: return x - y;
                default: return -x - y;
            }
        }

        static int[] Shuffle()
        {
            int[] p = new int[512];
            Random random = new Random(1);
            for (int i = 0; i < 256; i++)
            {
                p[i] = i;
            }
            for (int i = 255; i > 0; i--)
            {
                int j = random.Next(i + 1);
                (p[i], p[j]) = (p[j], p[i]);
            }
            Array.Copy(p, 0, p, 256, 256);
            return p;
        }
    }
}
