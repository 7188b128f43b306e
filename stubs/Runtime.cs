// A stand-in for the Unity engine, which can't run here: saved prefs, time, screen, input, levels and
// the log, with only the members that the game's scripts call. The host sets time, screen and input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory for this run, unlike Unity, which saves prefs between sessions.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        public static int width, height, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { B, E, Escape, LeftShift }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        /// <summary>This frame's touches, set by the host.</summary>
        public static Touch[] touches = new Touch[0];
        /// <summary>The keys pressed down this frame, set by the host.</summary>
        public static readonly List<KeyCode> keysDown = new List<KeyCode>();

        public static int touchCount { get { return touches.Length; } }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            Debug.Log("Loading level " + index);
            // Only records the index. Unity replaces the scene's objects; here they stay until the
            // host rebuilds them.
            loadedLevel = index;
        }

        public static void Quit() { Debug.Log("Quitting the application"); }

        public static void OpenURL(string url) { Debug.Log("Opening " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Console.WriteLine(message + " (" + context + ")"); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }
}
