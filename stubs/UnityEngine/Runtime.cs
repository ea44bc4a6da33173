// Engine stand-in: Time, Input, Screen, Application, Resources, PlayerPrefs, Debug and Gizmos.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>Scaled time since the start.</summary>
        public static float time => (float)Engine.now;
        /// <summary>Kept across scene loads.</summary>
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { F = 102 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>What the host's commands set: held keys and this frame's touches.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static Touch[] touches = new Touch[0];
        public static bool GetKey(string name) => keys.Contains(name);
        public static bool GetKey(KeyCode key) => keys.Contains(key.ToString().ToLowerInvariant());
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static void SetKey(string name, bool held) { if (held) keys.Add(name); else keys.Remove(name); }
        public static void SetTouches(params Touch[] now) => touches = now;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 and writable here, whereas Unity's Screen.width and height are
        /// read-only and report the real window size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public sealed class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
    }

    public static class Application
    {
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.RequestScene(name);
        /// <summary>Loads at the end of the first frame in which allowSceneActivation is true.</summary>
        public static AsyncOperation LoadLevelAsync(string name) => Engine.pendingAsync = new AsyncOperation { scene = name };
        /// <summary>No browser: the address is logged.</summary>
        public static void OpenURL(string url) => Engine.Output("open " + url);
    }

    public static class Resources
    {
        public static Object Load(string name) => Engine.Prefabs.TryGetValue(name, out Object o) ? o : null;
    }

    /// <summary>Kept in memory; the host names a file that Load reads and Save writes.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static string path;
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
        public static void Save()
        {
            if (path != null) File.WriteAllLines(path, ints.Select(p => p.Key + "=" + p.Value));
        }
        public static void Load(string file)
        {
            path = file;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) ints[line.Substring(0, eq)] = v;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Output(message?.ToString());
        public static void LogException(Exception e) => Engine.Output("exception " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        /// <summary>
        /// Draws and records nothing, unlike Unity, which shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    /// <summary>What OnDrawGizmos drew in the last frame, kept so it can be read.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static readonly List<(Vector3 from, Vector3 to)> Lines = new List<(Vector3, Vector3)>();
        public static readonly List<(Vector3 center, float radius)> Spheres = new List<(Vector3, float)>();
        public static void DrawLine(Vector3 from, Vector3 to) => Lines.Add((from, to));
        public static void DrawWireSphere(Vector3 center, float radius) => Spheres.Add((center, radius));
        internal static void Clear() { Lines.Clear(); Spheres.Clear(); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}
