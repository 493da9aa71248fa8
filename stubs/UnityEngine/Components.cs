// Stand-in for Unity's built-in components (UnityEngine, UnityEngine.UI): the orthographic camera,
// box triggers, renderer, audio and UI widgets. State only: nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic, portrait 720x1280 pixels, one world unit from the centre to the top.</summary>
    public class Camera : Component
    {
        const float Width = 720f;
        const float Height = 1280f;
        const float orthographicSize = 1f;

        /// <summary>The camera whose object is tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
        }

        float halfWidth { get { return orthographicSize * Width / Height; } }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2f * halfWidth) + 0.5f, (p.y - c.y) / (2f * orthographicSize) + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2f * halfWidth, c.y + (v.y - 0.5f) * 2f * orthographicSize, c.z + v.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * Width, v.y * Height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            return ViewportToWorldPoint(new Vector3(s.x / Width, s.y / Height, s.z));
        }
    }

    public class Collider2D : Component
    {
    }

    /// <summary>An axis-aligned box of size world units centred on its object.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(0.1f, 0.1f);
    }

    /// <summary>The trigger step: pairs of active colliders that began to overlap since the last step get OnTriggerEnter2D on both objects.</summary>
    internal static class Physics2D
    {
        internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step()
        {
            var boxes = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (Overlap(boxes[i], boxes[j]) && !Related(boxes[i].transform, boxes[j].transform) && !Related(boxes[j].transform, boxes[i].transform))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            var began = now.Where(p => !touching.Contains(p)).ToList();
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in began)
            {
                Send(a.gameObject, b);
                Send(b.gameObject, a);
            }
        }

        static void Send(GameObject to, Collider2D other)
        {
            foreach (var behaviour in to.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, "OnTriggerEnter2D", other);
            }
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position;
            Vector3 pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2f && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2f;
        }

        /// <summary>Colliders of one body (an object and its children) do not trigger each other.</summary>
        static bool Related(Transform ancestor, Transform t)
        {
            return t != null && (t == ancestor || Related(ancestor, t.parent));
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Texture2D : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        /// <summary>The global volume, 0 to 1.</summary>
        public static float volume = 1f;
    }

    /// <summary>Keeps what it would play; no sound is made.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }

        /// <summary>A one-shot sound over the current clip; there is no device to hear it.</summary>
        public void PlayOneShot(AudioClip oneShot)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Component
    {
        [SerializeField] float fill = 1f;
        public Color color = Color.white;

        /// <summary>Kept between 0 and 1.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
