// Stand-in for Unity's value types and maths, not Unity: vectors, rotation, colour, Mathf, Random.
namespace UnityEngine
{
    /// <summary>Stand-in for Vector2.</summary>
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    /// <summary>Stand-in for Vector3.</summary>
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    /// <summary>Stand-in for Vector4, used as a colour.</summary>
    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    /// <summary>Stand-in for Quaternion, kept as Euler angles in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x % 360, y % 360, z % 360) };
    }

    /// <summary>Stand-in for Color, with red, green, blue and alpha from 0 to 1.</summary>
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    /// <summary>Stand-in for Mathf.</summary>
    public static class Mathf
    {
        public static float Round(float f) => (float)System.Math.Round(f);
        public static float Sqrt(float f) => (float)System.Math.Sqrt(f);
        public static float Atan(float f) => (float)System.Math.Atan(f);
        public static float Abs(float f) => System.Math.Abs(f);
        public static int Min(int a, int b) => System.Math.Min(a, b);
    }

    /// <summary>Stand-in for Random: integer ranges exclude the maximum, float ranges include it.</summary>
    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}
