// Stand-in for Unity's player services (UnityEngine): Time, Input, Application, PlayerPrefs, Debug
// and the scene manager. Host-facing members say so; everything is kept in memory for the process.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static float time;
        static float levelLoad;

        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float timeSinceLevelLoad { get { return time - levelLoad; } }

        internal static void Advance(float frameLength)
        {
            deltaTime = frameLength * timeScale;
            time += deltaTime;
        }

        internal static void LevelLoaded()
        {
            levelLoad = time;
        }

        internal static void Reset()
        {
            time = levelLoad = deltaTime = 0f;
            timeScale = 1f;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { A, Escape, Home, Menu }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        static readonly List<Touch> touches = new List<Touch>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        /// <summary>Host-facing: a finger moving at this pixel during the next frame.</summary>
        public static void SetTouch(Vector2 position)
        {
            touches.Add(new Touch { phase = TouchPhase.Moved, position = position });
        }

        /// <summary>Host-facing: this key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        internal static void Reset()
        {
            touches.Clear();
            keys.Clear();
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        /// <summary>Android only when the host says so, else the desktop player this is.</summary>
        public static RuntimePlatform platform { get; set; }

        /// <summary>Host-facing: set once Quit was called.</summary>
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }

        /// <summary>The device's browser is not rebuilt: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("[browser] " + url);
        }

        internal static void Reset()
        {
            quitRequested = false;
        }
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        /// <summary>Host-facing: what is stored.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    /// <summary>The device log: standard error, so standard output stays the screen.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("error: " + message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static int pending = -1;

        /// <summary>The build list that the host booted, a scene builder an index.</summary>
        internal static Action[] buildList;

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        internal static void LoadPending()
        {
            if (pending >= 0)
            {
                Load(pending);
            }
        }

        /// <summary>Destroys all that DontDestroyOnLoad does not keep, builds the scene, then wakes its active objects.</summary>
        internal static void Load(int index)
        {
            pending = -1;
            foreach (var o in Engine.objects.ToArray())
            {
                if (!Root(o).keep)
                {
                    Engine.Destroy(o);
                    Engine.objects.Remove(o);
                }
            }
            Engine.routines.RemoveAll(r => r.owner == null);
            Time.LevelLoaded();
            int before = Engine.objects.Count;
            Engine.loading = true;
            try
            {
                buildList[index]();
            }
            finally
            {
                Engine.loading = false;
            }
            foreach (var o in Engine.objects.GetRange(before, Engine.objects.Count - before))
            {
                if (o.transform.parent == null && o.activeInHierarchy)
                {
                    Engine.Awaken(o);
                }
            }
        }

        static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }
    }
}
