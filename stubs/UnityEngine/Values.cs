// Stand-in for the Unity engine: values, the screen, input, time and random numbers.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public static class Screen
    {
        /// <summary>
        /// The host sets these here; in Unity they are read-only.
        /// </summary>
        public static int width = 800, height = 600;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>
        /// Set by the host for a click of the left button; a frame's end clears it.
        /// </summary>
        public static bool mouseButtonDown;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s, unlike Unity, which measures each frame's time.
        /// </summary>
        public static float deltaTime = 1 / 60f;
        public static int frameCount;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }
}
