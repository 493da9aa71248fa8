// Stand-in for Unity's player loop (host-facing, not a Unity type): a host boots the build list and
// advances frames: Start for new behaviours, a UI click, the trigger step, Update, coroutines, then a
// pending scene load. An exception in a message is logged and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator it;
            public float resumeAt;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static bool loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        /// <summary>Host-facing: the objects of the loaded scenes, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>Seconds a frame lasts before timeScale.</summary>
        const float FrameLength = 1f / 60f;

        /// <summary>Every exception a message threw, as logged.</summary>
        public static readonly List<string> errors = new List<string>();

        /// <summary>Starts the player: nothing from before is kept in memory but PlayerPrefs; scene 0 of the build list is loaded.</summary>
        public static void Boot(params Action[] buildList)
        {
            foreach (var o in objects)
            {
                Destroy(o);
            }
            objects.Clear();
            routines.Clear();
            errors.Clear();
            Physics2D.touching.Clear();
            Time.Reset();
            Input.Reset();
            Application.Reset();
            AudioListener.volume = 1f;
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.Reset();
            Advertisements.Advertisement.Reset();
            SceneManagement.SceneManager.buildList = buildList;
            SceneManagement.SceneManager.Load(0);
        }

        /// <summary>Advances one frame of 1/60 s; a UI click is delivered after the Start calls, before Update.</summary>
        public static void Frame(Action click = null)
        {
            frame++;
            Time.Advance(FrameLength);
            foreach (var b in Behaviours().Where(b => !b.started).ToList())
            {
                if (b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            click?.Invoke();
            if (Time.timeScale > 0f)
            {
                Physics2D.Step();
            }
            foreach (var b in Behaviours().ToList())
            {
                if (b.started && b.gameObject.activeInHierarchy)
                {
                    Call(b, "Update", null);
                }
            }
            foreach (var r in routines.ToList())
            {
                if (r.frame < frame && Time.time >= r.resumeAt)
                {
                    Step(r);
                }
            }
            Input.Reset();
            SceneManagement.SceneManager.LoadPending();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());
        }

        internal static void Destroy(GameObject o)
        {
            o.destroyed = true;
            foreach (var c in o.components)
            {
                c.destroyed = true;
            }
        }

        /// <summary>Sends Awake to the behaviours of this object and its active children that have not woken yet.</summary>
        internal static void Awaken(GameObject o)
        {
            foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
            }
            foreach (var child in o.transform.children.ToList())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Awaken(child.gameObject);
                }
            }
        }

        internal static MethodInfo Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                }
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>Calls a message by name; false when the behaviour has no such method.</summary>
        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null)
            {
                return false;
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg == null || ps[0].ParameterType.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, ps[0].ParameterType) };
            try
            {
                m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
            return true;
        }

        internal static void Step(Routine r)
        {
            if (r.owner == null || !r.owner.gameObject.activeInHierarchy)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            bool more;
            try
            {
                more = r.it.MoveNext();
            }
            catch (Exception e)
            {
                Log(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.resumeAt = r.it.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
        }

        static void Log(Exception e)
        {
            errors.Add(e.ToString());
            Debug.LogError(e);
        }
    }
}
