// Stand-in for Unity's engine services (UnityEngine): time, input, application, saved preferences,
// logging, math and the yield instructions of coroutines.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1f, 0f, 0f); } }
        public static Color white { get { return new Color(1f, 1f, 1f); } }

        /// <summary>
        /// Components must match exactly here; Unity's Color equality compares through Vector4,
        /// which counts nearly equal colors as equal.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Round(float f) { return (float)Math.Round(f); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    }

    /// <summary>Each frame is a fixed real step; game time runs at timeScale times that.</summary>
    public static class Time
    {
        /// <summary>
        /// Every frame is exactly this long here; in Unity, deltaTime and realtimeSinceStartup
        /// follow the measured length of each frame.
        /// </summary>
        internal const float step = 0.02f;

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Engine.gameTime; } }
        public static float realtimeSinceStartup { get { return (float)Engine.realTime; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        /// <summary>
        /// Only the one key held in Engine.down or Engine.up counts in a frame, so two keys never
        /// change together here; Unity reports every key that went down or up in the frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && Engine.down == key; }
        public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && Engine.up == key; }
    }

    public enum RuntimePlatform { Android = 11 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// Always Android in this stub; Unity returns the platform the player really runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Only prints the URL here; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLoad = index; }

        public static void LoadLevel(string name) { LoadLevel(Engine.IndexOf(name)); }

        /// <summary>Progress rises each frame; at 1 the new scene stands.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            return Engine.loading = new AsyncOperation { scene = index };
        }
    }

    public class AsyncOperation
    {
        internal int scene;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    /// <summary>Ints and floats by key, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return floats.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetFloat(string key, float value) { floats[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key) || floats.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); floats.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped; Unity keeps it in the attribute's header field for the
        /// Inspector.
        /// </summary>
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}
