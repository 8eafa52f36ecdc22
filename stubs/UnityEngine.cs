// Stand-in for the Unity engine: only the UnityEngine members that src/Debug.cs calls, writing to standard output.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float time { get { return (float)clock.Elapsed.TotalSeconds; } }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        /// <summary>
        /// This only writes text, while Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { Console.WriteLine("Line " + start + " to " + end); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { Console.WriteLine("Line " + start + " to " + end + " in " + color); }
        /// <summary>
        /// This only prints, while Unity's Debug.Break pauses the editor.
        /// </summary>
        public static void Break() { Console.WriteLine("Play paused"); }
    }
}
