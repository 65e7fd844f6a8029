// Stand-in for Unity's value types and services that the game calls: vectors, colours,
// Application, Time and Debug (which writes to standard error).
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public Color(float r, float g, float b) : this(r, g, b, 1) { }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = "save";

        /// <summary>
        /// Unity sets this from the device and gives no setter; here it stays LinuxPlayer unless
        /// set, as the session does.
        /// </summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
