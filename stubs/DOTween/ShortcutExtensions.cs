// Stand-in for DOTween's DG.Tweening.ShortcutExtensions (not the library): the DO... shortcuts on Transform, Light,
// Camera and Material that src calls, and DOKill on any component or material; each tween's target is the object.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        internal static TweenerCore<T> Target<T>(this TweenerCore<T> t, object target) { t.target = target; return t; }

        internal static TweenerCore<Vector3> Snapped(this TweenerCore<Vector3> t, bool snapping)
        {
            t.options.snapping = snapping;
            if (snapping)
            {
                var lerp = t.lerp;
                t.lerp = (a, b, x) => { var v = lerp(a, b, x); return new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)); };
            }
            return t;
        }

        internal static TweenerCore<float> Snapped(this TweenerCore<float> t, bool snapping)
        {
            t.options.snapping = snapping;
            if (snapping) { var lerp = t.lerp; t.lerp = (a, b, x) => Mathf.Round(lerp(a, b, x)); }
            return t;
        }

        // ---- Transform: position ----
        public static TweenerCore<Vector3> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position, x => target.position = x, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<float> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position.y, y => { var p = target.position; p.y = y; target.position = p; }, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<float> DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position.z, z => { var p = target.position; p.z = z; target.position = p; }, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<Vector3> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<float> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.localPosition.x, x => { var p = target.localPosition; p.x = x; target.localPosition = p; }, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<float> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.localPosition.y, y => { var p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration).Snapped(snapping).Target(target);

        public static TweenerCore<float> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.localPosition.z, z => { var p = target.localPosition; p.z = z; target.localPosition = p; }, endValue, duration).Snapped(snapping).Target(target);

        // ---- Transform: scale ----
        public static TweenerCore<Vector3> DOScale(this Transform target, Vector3 endValue, float duration)
            => DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).Target(target);

        public static TweenerCore<Vector3> DOScale(this Transform target, float endValue, float duration)
            => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static TweenerCore<float> DOScaleX(this Transform target, float endValue, float duration)
            => DOTween.To(() => target.localScale.x, x => { var s = target.localScale; s.x = x; target.localScale = s; }, endValue, duration).Target(target);

        public static TweenerCore<float> DOScaleY(this Transform target, float endValue, float duration)
            => DOTween.To(() => target.localScale.y, y => { var s = target.localScale; s.y = y; target.localScale = s; }, endValue, duration).Target(target);

        // ---- Transform: rotation ----
        static float Wrap180(float angle)
        {
            angle %= 360f;
            if (angle > 180f) angle -= 360f;
            else if (angle < -180f) angle += 360f;
            return angle;
        }

        static Vector3 Shortest(Vector3 from, Vector3 to) => new Vector3(Wrap180(to.x - from.x), Wrap180(to.y - from.y), Wrap180(to.z - from.z));

        /// <summary>Euler-angle tween written through <paramref name="set"/>; Fast goes the shortest way on each axis,
        /// FastBeyond360 goes to the angles as given, the AxisAdd modes turn by the given angles from where the tween starts.</summary>
        static TweenerCore<Vector3> Rotation(Transform target, Func<Quaternion> get, Action<Quaternion> set, Vector3 endValue, float duration, RotateMode mode)
        {
            TweenerCore<Vector3> t;
            if (mode == RotateMode.Fast || mode == RotateMode.FastBeyond360)
            {
                t = DOTween.To(() => get().eulerAngles, x => set(Quaternion.Euler(x)), endValue, duration);
                if (mode == RotateMode.Fast)
                {
                    t.lerp = (a, b, x) => a + Shortest(a, b) * x;
                    t.distance = (a, b) => Shortest(a, b).magnitude;
                }
            }
            else
            {
                Quaternion from = Quaternion.identity;
                bool local = mode == RotateMode.LocalAxisAdd;
                t = DOTween.To(() => { from = get(); return Vector3.zero; },
                    x => set(local ? from * Quaternion.Euler(x) : Quaternion.Euler(x) * from), endValue, duration);
            }
            return t.Target(target);
        }

        public static TweenerCore<Vector3> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => Rotation(target, () => target.rotation, q => target.rotation = q, endValue, duration, mode);

        public static TweenerCore<Vector3> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => Rotation(target, () => target.localRotation, q => target.localRotation = q, endValue, duration, mode);

        /// <summary>Turns the transform to face <paramref name="towards"/> (a world position).</summary>
        public static TweenerCore<Vector3> DOLookAt(this Transform target, Vector3 towards, float duration)
            => Rotation(target, () => target.rotation, q => target.rotation = q, Quaternion.LookRotation(towards - target.position).eulerAngles, duration, RotateMode.Fast);

        /// <summary>Turns by <paramref name="byValue"/> (world axes), adding each frame's change to the rotation so other tweens on it still apply.</summary>
        public static TweenerCore<Vector3> DOBlendableRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            // The mode argument is ignored in this stub, which always turns about world axes by
            // Euler steps, whereas DOTween applies the given RotateMode to this tween.
            Vector3 done = Vector3.zero;
            return DOTween.To(() => done = Vector3.zero, x =>
            {
                target.rotation = Quaternion.Euler(x - done) * target.rotation;
                done = x;
            }, byValue, duration).Target(target);
        }

        /// <summary>A deterministic shake: each axis swings <paramref name="vibrato"/> times around the start rotation,
        /// shrinking from <paramref name="strength"/> degrees to nothing; the rotation ends where it began.</summary>
        public static TweenerCore<float> DOShakeRotation(this Transform target, float duration, float strength, int vibrato, float randomness)
        {
            Quaternion from = Quaternion.identity;
            // The randomness argument is ignored and the swing follows fixed sine waves, so every
            // shake is the same, whereas DOTween's shake picks random directions each time it
            // runs.
            var t = DOTween.To(() => { from = target.localRotation; return 0f; }, x =>
            {
                float wave = 2f * Mathf.PI * vibrato * x, fade = strength * (1f - x);
                target.localRotation = from * Quaternion.Euler(fade * Mathf.Sin(wave), fade * Mathf.Sin(wave + 2.1f), fade * Mathf.Sin(wave + 4.2f));
            }, 1f, duration).SetEase(Ease.Linear);
            return t.Target(target);
        }

        /// <summary>Moves along straight segments from the position where the tween starts through <paramref name="path"/>;
        /// OnWaypointChange is told the index of each point reached (the start is 0).</summary>
        public static TweenerCore<float> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            var points = new List<Vector3>();
            var lengths = new List<float>();
            int reached = 0;
            TweenerCore<float> t = null;
            t = DOTween.To(() =>
            {
                points.Clear(); lengths.Clear();
                points.Add(target.position);
                points.AddRange(path);
                float total = 0f;
                lengths.Add(0f);
                for (int i = 1; i < points.Count; i++) { total += Vector3.Distance(points[i - 1], points[i]); lengths.Add(total); }
                return 0f;
            }, f =>
            {
                float total = lengths[lengths.Count - 1], at = Mathf.Clamp01(f) * total;
                int i = 1;
                while (i < points.Count - 1 && lengths[i] < at) i++;
                if (points.Count == 1) { target.position = points[0]; return; }
                float segment = lengths[i] - lengths[i - 1];
                target.position = Vector3.Lerp(points[i - 1], points[i], segment > 0f ? (at - lengths[i - 1]) / segment : 1f);
                int now = i - 1;
                if (at >= lengths[i]) now = i;
                while (reached < now) { reached++; t.onWaypointChange?.Invoke(reached); }
            }, 1f, duration);
            t.distance = (a, b) => Math.Abs(b - a) * (lengths.Count > 0 ? lengths[lengths.Count - 1] : 0f);
            return t.Target(target);
        }

        // ---- Light, Camera, Material ----
        public static TweenerCore<float> DOIntensity(this Light target, float endValue, float duration)
            => DOTween.To(() => target.intensity, x => target.intensity = x, endValue, duration).Target(target);

        public static TweenerCore<Color> DOColor(this Light target, Color endValue, float duration)
            => DOTween.To(() => target.color, x => target.color = x, endValue, duration).Target(target);

        public static TweenerCore<float> DOFieldOfView(this Camera target, float endValue, float duration)
            => DOTween.To(() => target.fieldOfView, x => target.fieldOfView = x, endValue, duration).Target(target);

        public static TweenerCore<float> DOFloat(this Material target, float endValue, string property, float duration)
            => DOTween.To(() => target.GetFloat(property), x => target.SetFloat(property, x), endValue, duration).Target(target);

        // ---- Kill ----
        /// <summary>Kills the tweens whose target is this component; with complete they first jump to their end.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        public static int DOKill(this Material target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
