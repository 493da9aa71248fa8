// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, MonoBehaviour and
// Transform, with Unity's destroyed-equals-null, Instantiate copying a hierarchy, and the messages
// Awake, Start, Update and OnTriggerEnter2D sent by name. Not Unity's code; no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int instanceId = ++lastId;
        internal bool destroyed;

        public string name;

        static bool IsNull(Object o)
        {
            return o is null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        /// <summary>Copies a GameObject with its children, components and their field values; the copy keeps the original's active state.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject can be passed here, and a component throws an
            // InvalidCastException, unlike Unity, which copies the component's object and returns
            // the copy's component.
            GameObject copy = GameObject.Clone((GameObject)(Object)original, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component c)
                {
                    GameObject.CopyFields(c, (Component)pair.Value, map);
                }
            }
            if (copy.activeInHierarchy && !Engine.loading)
            {
                Engine.Awaken(copy);
            }
            return (T)(Object)copy;
        }

        /// <summary>The object goes at once: it gets no Start or Update, and the next load removes it.</summary>
        public static void Destroy(Object obj)
        {
            // Passing a component throws here, where Unity removes just that component. Children
            // are not flagged, so each still compares unequal to null, unlike Unity, which
            // destroys them too.
            Engine.Destroy((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (activeInHierarchy && !Engine.loading)
            {
                Engine.Awaken(this);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy && !Engine.loading)
            {
                Engine.Awaken(this);
            }
        }

        /// <summary>Calls the named method, of any visibility, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Engine.Call(b, methodName, value);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only, while Unity also accepts a path with slashes.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(n);
                map[c] = n;
            }
            foreach (var child in original.transform.children.ToList())
            {
                Clone(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        /// <summary>Copies the public and [SerializeField] fields, as Unity serializes them; references inside the copied hierarchy point at the copy.</summary>
        internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                    {
                        object v = f.GetValue(from);
                        // Arrays, lists and other references that are not Objects are shared with
                        // the original here, while Unity gives the copy its own.
                        f.SetValue(to, v is Object o && map.TryGetValue(o, out var mapped) ? mapped : v);
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the named method to its first yield at once; the rest steps once a frame after Update.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.Find(GetType(), methodName);
            // A name with no such method throws a NullReferenceException here, unlike Unity, which
            // logs an error and goes on.
            var routine = new Engine.Routine { owner = this, name = methodName, it = (IEnumerator)m.Invoke(this, null) };
            Engine.routines.Add(routine);
            Engine.Step(routine);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 local;

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
                position = world;
            }
        }

        public void Translate(float x, float y, float z)
        {
            position = position + new Vector3(x, y, z);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
