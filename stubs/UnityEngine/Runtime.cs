// Stand-in for Unity's runtime services: Time (a frame is 1/30 s of real time), coroutine waits,
// Input (keys held by the host), PlayerPrefs (in memory), Debug and Application (lines on standard
// output).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double realtime;
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static double timeAsDouble { get; private set; }
        public static float time { get { return (float)timeAsDouble; } }
        public static float realtimeSinceStartup { get { return (float)realtime; } }
        internal static double realtimeAsDouble { get { return realtime; } }

        internal static void Advance(float seconds)
        {
            realtime += seconds;
            deltaTime = seconds * timeScale;
            timeAsDouble += deltaTime;
        }

        internal static void Reset()
        {
            realtime = 0; timeAsDouble = 0; deltaTime = 0; timeScale = 1;
        }
    }

    /// <summary>Waits that many seconds of scaled time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits that many seconds of real time, whatever the time scale.</summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { A, S, D, F, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        /// <summary>A key the host holds is held for one frame, so it goes down in that frame.</summary>
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        /// <summary>Sends OnApplicationQuit to every running script and tells the host to stop.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour m in EngineHost.Live<MonoBehaviour>().ToList()) EngineHost.Send(m, "OnApplicationQuit");
            Console.WriteLine("Application.Quit");
            EngineHost.QuitRequested = true;
        }
    }
}
