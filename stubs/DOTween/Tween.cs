// Stand-in for DOTween (DG.Tweening): the tween types, enums and delegates the game uses.
using System;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only three of DOTween's many eases are here, and Evaluate gives OutQuad, DOTween's default,
    /// when no ease is set.
    /// </summary>
    public enum Ease { Linear, OutBack, OutCubic }

    public enum RotateMode { Fast, FastBeyond360 }

    public enum LoopType { Restart, Yoyo }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal Ease? ease;   // null: DOTween's default (OutQuad)
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onComplete;
        internal bool started, killed;

        internal abstract void Startup();

        internal abstract void Apply(float eased);

        /// <summary>Advances by dt seconds; true when the last loop has ended (then call Finish).</summary>
        internal bool Step(float dt)
        {
            if (!started)
            {
                delay -= dt;
                if (delay > 0)
                {
                    return false;
                }
                dt = -delay;
                started = true;
                Startup();
            }
            elapsed += dt;
            // The small margin absorbs float error from summed frame times.
            if (duration <= 0 || (loops >= 0 && elapsed >= duration * loops - 1e-4f))
            {
                return true;
            }
            int loop = (int)(elapsed / duration);
            float t = (elapsed - loop * duration) / duration;
            Apply(Evaluate(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - t : t));
            return false;
        }

        /// <summary>Jumps to the end of the last loop and runs OnComplete.</summary>
        internal void Finish()
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            Apply(loopType == LoopType.Yoyo && loops > 0 && loops % 2 == 0 ? 0 : 1);
            if (onComplete != null)
            {
                onComplete();
            }
        }

        float Evaluate(float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutCubic:
                    t -= 1;
                    return t * t * t + 1;
                case Ease.OutBack:
                    const float s = 1.70158f;
                    t -= 1;
                    return t * t * ((s + 1) * t + s) + 1;
                default:
                    return t * (2 - t);
            }
        }
    }

    public abstract class Tweener : Tween
    {
        internal abstract void SetFrom();
    }

    /// <summary>One tweener for all value kinds: floats travel in x.</summary>
    internal sealed class VectorTweener : Tweener
    {
        internal Func<Vector3> getter;
        internal Action<Vector3> setter;
        internal Vector3 start, end;
        internal bool startSet, shortestAngles;

        internal override void Startup()
        {
            if (!startSet)
            {
                start = getter();
            }
            if (shortestAngles)
            {
                end = new Vector3(start.x + Wrap(end.x - start.x), start.y + Wrap(end.y - start.y), start.z + Wrap(end.z - start.z));
            }
        }

        static float Wrap(float angle)
        {
            angle %= 360;
            return angle > 180 ? angle - 360 : angle < -180 ? angle + 360 : angle;
        }

        internal override void Apply(float eased)
        {
            setter(Vector3.LerpUnclamped(start, end, eased));
        }

        internal override void SetFrom()
        {
            Vector3 from = end;
            end = startSet ? start : getter();
            start = from;
            startSet = true;
            setter(start);
        }
    }
}
