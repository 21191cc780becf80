// Stand-in for DOTween (DG.Tweening.ShortcutExtensions and TweenSettingsExtensions): the shortcuts and settings the game calls.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        // snapping (always false in the game) is not applied.
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        /// <summary>
        /// In this stub snapping is not applied here or in DOLocalMoveY and DOLocalMoveZ, while in
        /// DOTween a true value rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, () => new Vector3(target.localPosition.x, 0, 0),
                v => { Vector3 p = target.localPosition; p.x = v.x; target.localPosition = p; }, new Vector3(endValue, 0, 0), duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, () => new Vector3(target.localPosition.y, 0, 0),
                v => { Vector3 p = target.localPosition; p.y = v.x; target.localPosition = p; }, new Vector3(endValue, 0, 0), duration);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, () => new Vector3(target.localPosition.z, 0, 0),
                v => { Vector3 p = target.localPosition; p.z = v.x; target.localPosition = p; }, new Vector3(endValue, 0, 0), duration);
        }

        /// <summary>Fast turns each axis the short way; FastBeyond360 goes through the given angles.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            VectorTweener t = Make(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);
            t.shortestAngles = mode == RotateMode.Fast;
            return t;
        }

        public static Tweener DOFieldOfView(this Camera target, float endValue, float duration)
        {
            return Make(target, () => new Vector3(target.fieldOfView, 0, 0), v => target.fieldOfView = v.x, new Vector3(endValue, 0, 0), duration);
        }

        /// <summary>
        /// DOTween's DOKill also takes an optional complete flag that first jumps the tweens to
        /// their end, but this stub has no such parameter.
        /// </summary>
        public static int DOKill(this Component target)
        {
            return DOTween.Kill(target);
        }

        static VectorTweener Make(object target, System.Func<Vector3> getter, System.Action<Vector3> setter, Vector3 end, float duration)
        {
            return DOTween.Add(new VectorTweener { getter = getter, setter = setter, end = end }, target, duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        /// <summary>-1 loops forever.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        /// <summary>Jumps to the given end value now and tweens back to the current value.</summary>
        public static T From<T>(this T t) where T : Tweener
        {
            t.SetFrom();
            return t;
        }
    }
}
