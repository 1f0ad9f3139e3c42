// Stand-in for what Unity's player and the phone give the scripts, not Unity: input, screen,
// time scale, network state, PlayerPrefs and scene loading. The host sets these.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Stand-in for Input: one finger, which is also the mouse, and the accelerometer.</summary>
    public static class Input
    {
        internal static bool held, down;
        public static Vector3 acceleration;
        public static Vector3 mousePosition;
        public static int touchCount => held ? 1 : 0;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonDown(int button) => down;
        public static Touch GetTouch(int index) => new Touch { position = mousePosition };

        /// <summary>The host puts the finger down at (or moves it to) a pixel.</summary>
        public static void Press(float x, float y) { held = true; mousePosition = new Vector3(x, y, 0); }
        public static void Release() => held = false;
    }

    /// <summary>Stand-in for Touch.</summary>
    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>Stand-in for Screen: its size in pixels.</summary>
    public static class Screen
    {
        public static int width = 720, height = 1280;
    }

    /// <summary>Stand-in for Time: the scale that Invoke, coroutines and delayed Destroy follow.</summary>
    public static class Time
    {
        public static float timeScale = 1;
    }

    /// <summary>Stand-in for NetworkReachability.</summary>
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    /// <summary>Stand-in for Application: the network state.</summary>
    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>Stand-in for PlayerPrefs: key=value lines in PlayerPrefs.txt, read on first use, written on each set.</summary>
    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Where(l => l.Contains('=')).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
        }

        internal static void Reload() => values = null;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Stand-in for SceneManager: the scene is rebuilt at the start of the next frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
