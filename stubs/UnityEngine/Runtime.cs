/*
 * Stand-in for Unity's Time, Input, KeyCode, PlayerPrefs, Debug, Application, Handheld, Camera,
 * WaitForSeconds, AsyncOperation and the SerializeField and Space attributes. PlayerPrefs are
 * kept in a JSON file that the host names; Save writes it. Debug, OpenURL and Vibrate print.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
        /// <summary>Seconds of frames stepped, whatever the timeScale (what sound plays by).</summary>
        public static float realtimeSinceStartup { get; private set; }

        internal static void Reset() { timeScale = 1f; time = 0f; realtimeSinceStartup = 0f; }

        internal static void Advance()
        {
            time += deltaTime;
            realtimeSinceStartup += Engine.FrameTime;
        }
    }

    public enum KeyCode { None, Escape, Space, Return }

    public static class Input
    {
        static bool held, down, up;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Only button 0 is tracked here, whereas Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        /// <summary>
        /// Any name but Fire1 gives false here. Unity throws an ArgumentException for a button not
        /// set up in its Input Manager.
        /// </summary>
        public static bool GetButton(string buttonName) { return buttonName == "Fire1" && held; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        internal static void Press(Vector2 at) { mousePosition = at; held = down = true; }
        internal static void Release() { held = false; up = true; }
        internal static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndOfFrame() { down = up = false; keysDown.Clear(); }

        internal static void Reset() { held = false; EndOfFrame(); mousePosition = Vector3.zero; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Always the same camera here. Unity's main is the enabled camera tagged MainCamera and
        /// can be null.
        /// </summary>
        public static Camera main { get; } = new Camera();

        /// <summary>Screen and world coordinates are the same here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static string path;
        static Store store = new Store();

        internal static void Open(string file)
        {
            path = file;
            store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
        }

        public static bool HasKey(string key)
        {
            return store.ints.ContainsKey(key) || store.strings.ContainsKey(key);
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return store.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return store.strings.TryGetValue(key, out string v) ? v : defaultValue; }

        public static void SetInt(string key, int value) { Forget(key); store.ints[key] = value; }
        public static void SetString(string key, string value) { Forget(key); store.strings[key] = value; }

        static void Forget(string key) { store.ints.Remove(key); store.strings.Remove(key); }

        public static void Save()
        {
            if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(store));
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("Log: " + message); }
        public static void LogWarning(object message) { Engine.Print("Warning: " + message); }
        public static void LogError(object message) { Engine.Print("Error: " + message); }
    }

    public static class Application
    {
        /// <summary>
        /// A writable field with a fixed value, whereas Unity's identifier is read-only and comes
        /// from the build settings.
        /// </summary>
        public static string identifier = "com.example.program";

        public static void OpenURL(string url) { Engine.Print("URL opened: " + url); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Print("Vibration"); }
    }
}
