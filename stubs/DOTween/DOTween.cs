// Stand-in for DOTween (Demigiant): the static entry (Sequence, To), the settings extensions
// (Append, Join, OnComplete, SetDelay, Pause, Restart, Kill) and the Transform shortcuts the game calls.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Imitates the DOTween calls the game makes: each shortcut builds a Tweener from a start
    /// callback, which reads the target's current value when the tween starts, and an update
    /// callback taking progress p, which writes the exact end value once p reaches 1; Sequence
    /// timing goes through Insert, at the sequence's duration for Append and at its last insert
    /// time for Join.
    /// </summary>
    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float from = 0f;
            return new Tweener(duration, null, () => from = getter(),
                p => setter(p >= 1f ? endValue : from + (endValue - from) * p));
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            Color from = default(Color);
            return new Tweener(duration, null, () => from = getter(),
                p => setter(p >= 1f ? endValue : Color.Lerp(from, endValue, p)));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Insert(t, s.duration);
            return s;
        }

        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Insert(t, s.lastInsertTime);
            return s;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t.owner == null) t.delay = Math.Max(0f, delay);
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPlaying = false;
            return t;
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            t.DoRestart(includeDelay, changeDelayTo);
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            t.DoKill(complete);
        }
    }

    public static class ShortcutExtensions
    {
        static Func<bool> Alive(Transform t) { return () => t != null; }

        static Vector3 Lerp(Vector3 a, Vector3 b, float p) { return p >= 1f ? b : a + (b - a) * p; }

        static float Snap(float v, bool snapping) { return snapping ? MathF.Round(v) : v; }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(duration, Alive(target), () => from = target.localPosition, p =>
            {
                Vector3 v = Lerp(from, endValue, p);
                target.localPosition = new Vector3(Snap(v.x, snapping), Snap(v.y, snapping), Snap(v.z, snapping));
            });
        }

        // One axis of localPosition; the other two stay as they are at each frame.
        static Tweener LocalMoveAxis(Transform target, int axis, float endValue, float duration, bool snapping)
        {
            float from = 0f;
            return new Tweener(duration, Alive(target), () => from = Axis(target.localPosition, axis), p =>
            {
                float v = Snap(p >= 1f ? endValue : from + (endValue - from) * p, snapping);
                Vector3 pos = target.localPosition;
                if (axis == 0) pos.x = v; else if (axis == 1) pos.y = v; else pos.z = v;
                target.localPosition = pos;
            });
        }

        static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        { return LocalMoveAxis(target, 0, endValue, duration, snapping); }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        { return LocalMoveAxis(target, 1, endValue, duration, snapping); }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        { return LocalMoveAxis(target, 2, endValue, duration, snapping); }

        // Rotations go the shortest way from the start rotation to Quaternion.Euler(endValue) (RotateMode.Fast).
        // No world hierarchy in the engine stand-in: the world rotation is the local one.
        static Tweener RotateTo(Transform target, Vector3 endValue, float duration)
        {
            Quaternion from = Quaternion.identity;
            Quaternion to = Quaternion.Euler(endValue);
            return new Tweener(duration, Alive(target), () => from = target.localRotation,
                p => target.localRotation = p >= 1f ? to : Quaternion.Lerp(from, to, p));
        }

        /// <summary>
        /// The mode argument is ignored here and in DORotate, so every mode turns the shortest way;
        /// in DOTween, FastBeyond360 and the Add modes rotate differently.
        /// </summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return RotateTo(target, endValue, duration); }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return RotateTo(target, endValue, duration); }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = Vector3.one;
            return new Tweener(duration, Alive(target), () => from = target.localScale,
                p => target.localScale = Lerp(from, endValue, p));
        }

        // Scale goes toward start + punch and back, `vibrato` times, the backward swings scaled by
        // `elasticity` (0: never below the start), fading out; it ends on the start scale.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            Vector3 from = Vector3.one;
            int n = Math.Max(1, vibrato);
            float el = Math.Clamp(elasticity, 0f, 1f);
            return new Tweener(duration, Alive(target), () => from = target.localScale, p =>
            {
                if (p >= 1f) { target.localScale = from; return; }
                float k = MathF.Sin(MathF.PI * n * p) * (1f - p);
                if (k < 0f) k *= el;
                target.localScale = from + punch * k;
            }, eased: false);
        }
    }
}
