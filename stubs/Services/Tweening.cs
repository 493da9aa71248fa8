// Stand-in for the DOTween tween library (DG.Tweening), which no registry here serves: a small
// working replacement. A DOTweenAnimation moves its object from where it stood when it woke to the
// end position over duration seconds while playing; DOTween.Goto and Play drive tweens by id.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        internal static readonly List<DOTweenAnimation> awake = new List<DOTweenAnimation>();

        public string id;
        public Vector3 endValue;
        public float duration = 1f;
        Vector3 from;
        float elapsed;
        internal bool playing;

        void Awake()
        {
            from = transform.position;
            awake.Add(this);
        }

        void Update()
        {
            if (playing)
            {
                Seek(elapsed + Time.deltaTime);
            }
        }

        internal void Seek(float seconds)
        {
            elapsed = Mathf.Clamp(seconds, 0f, duration);
            transform.position = from + (endValue - from) * (elapsed / duration);
            playing &= elapsed < duration;
        }
    }

    public static class DOTween
    {
        static IEnumerable<DOTweenAnimation> WithId(string id)
        {
            DOTweenAnimation.awake.RemoveAll(t => t == null);
            return DOTweenAnimation.awake.FindAll(t => t.id == id);
        }

        /// <summary>Puts every tween with this id at this time, paused.</summary>
        public static void Goto(string id, float to)
        {
            foreach (var t in WithId(id))
            {
                t.playing = false;
                t.Seek(to);
            }
        }

        public static void Play(string id)
        {
            foreach (var t in WithId(id))
            {
                t.playing = true;
            }
        }
    }
}
