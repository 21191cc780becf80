// Stand-in for DOTween (DG.Tweening.DOTween): creates, runs and kills tweens on the stand-in's frames.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static TweenRunner runner;

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(new VectorTweener
            {
                setter = v => setter(v.x),
                start = new Vector3(startValue, 0, 0),
                end = new Vector3(endValue, 0, 0),
                startSet = true
            }, null, duration);
        }

        /// <summary>Stops the tweens of target.</summary>
        public static int Kill(object target)
        {
            // Unlike DOTween's Kill, there is no complete flag, so killed tweens never jump to
            // their end.
            List<Tween> hits = tweens.FindAll(t => !t.killed && ReferenceEquals(t.target, target));
            foreach (Tween t in hits)
            {
                t.killed = true;
            }
            tweens.RemoveAll(t => t.killed);
            return hits.Count;
        }

        internal static T Add<T>(T tween, object target, float duration) where T : Tween
        {
            if (runner == null)
            {
                // First tween, or the old runner was destroyed with its scene objects.
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
            tween.target = target;
            tween.duration = duration;
            tweens.Add(tween);
            return tween;
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed)
                {
                    continue;
                }
                if (t.target is Object o && o == null)
                {
                    t.killed = true;
                }
                else if (t.Step(dt))
                {
                    t.killed = true;
                    t.Finish();
                }
            }
            tweens.RemoveAll(t => t.killed);
        }
    }

    internal sealed class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            // Every tween advances by scaled deltaTime in Update only, while DOTween can also run
            // tweens in LateUpdate, FixedUpdate or on unscaled time.
            DOTween.Update(Time.deltaTime);
        }
    }
}
