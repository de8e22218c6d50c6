// Stand-in for DOTween's DG.Tweening.DOTween (not the library): creates tweens and sequences, keeps the running
// ones and moves them once a frame from UnityEngine.StandIn.Host.Frame with Time.deltaTime; Kill by tween, id or target.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.StandIn;

namespace DG.Tweening
{
    /// <summary>What DOTween.Init hands back, to set capacities.</summary>
    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;

        static readonly List<Tween> running = new List<Tween>();
        static bool hooked;

        sealed class Settings : IDOTweenInit
        {
            public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
            {
                // Only the capacity of the running list grows here, whereas DOTween sizes its
                // pools of tweeners and sequences with these two numbers.
                running.Capacity = Math.Max(running.Capacity, tweenersCapacity + sequencesCapacity);
                return this;
            }
        }

        /// <summary>
        /// The three arguments are ignored here, unlike DOTween, where they set tween recycling,
        /// safe mode and the log level; this stub always kills a failing tween as safe mode would.
        /// </summary>
        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            Hook();
            return new Settings();
        }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Host.Frame += () => Update(Time.deltaTime);
        }

        internal static void Add(Tween tween)
        {
            Hook();
            tween.delayLeft = tween.delay;
            running.Add(tween);
        }

        internal static void Remove(Tween tween) => running.Remove(tween);

        /// <summary>Moves every playing tween by <paramref name="dt"/> seconds; a tween whose target was destroyed or
        /// whose setter or callback throws is killed (DOTween's safe mode), the error is logged.</summary>
        internal static void Update(float dt)
        {
            foreach (var tween in running.ToArray())
            {
                if (!tween.active || !tween.playing) continue;
                try
                {
                    if (tween.target is UnityEngine.Object unityObject && unityObject == null)
                    {
                        tween.DoKill(false);
                        continue;
                    }
                    tween.Update(dt);
                    if (tween.complete)
                    {
                        if (tween.autoKill) tween.DoKill(false);
                        else tween.playing = false;
                    }
                }
                catch (Exception e)
                {
                    UnityEngine.StandIn.Host.Record(e);
                    Debug.LogWarning("DOTween: a tween was killed after an error: " + e);
                    tween.active = false;
                    tween.playing = false;
                    running.Remove(tween);
                }
            }
        }

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            Add(sequence);
            return sequence;
        }

        internal static TweenerCore<T> Start<T>(TweenerCore<T> tween)
        {
            Add(tween);
            return tween;
        }

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => Start(new TweenerCore<float>(getter, setter, endValue, duration, Lerps.Float, (a, b) => a + b, (a, b) => Math.Abs(b - a)));

        public static TweenerCore<int> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
            => Start(new TweenerCore<int>(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * t), (a, b) => a + b, (a, b) => Math.Abs(b - a)));

        public static TweenerCore<uint> To(DOGetter<uint> getter, DOSetter<uint> setter, uint endValue, float duration)
            => Start(new TweenerCore<uint>(getter, setter, endValue, duration, (a, b, t) => (uint)Math.Max(0.0, Math.Round(a + ((double)b - a) * t)), (a, b) => a + b, (a, b) => Math.Abs((float)b - a)));

        public static TweenerCore<Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
            => Start(new TweenerCore<Vector2>(getter, setter, endValue, duration, Vector2.LerpUnclamped, (a, b) => a + b, Vector2.Distance));

        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => Start(new TweenerCore<Vector3>(getter, setter, endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b, Vector3.Distance));

        public static TweenerCore<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
            => Start(new TweenerCore<Color>(getter, setter, endValue, duration, Lerps.Color, (a, b) => a + b, Lerps.ColorDistance));

        /// <summary>A tween of a value that only lives in the setter, from <paramref name="startValue"/> to <paramref name="endValue"/>.</summary>
        public static TweenerCore<float> To(DOSetter<float> setter, float startValue, float endValue, float duration)
            => To(() => startValue, setter, endValue, duration);

        /// <summary>Kills the tweens whose id or target is <paramref name="targetOrId"/>; with complete they first jump to their end. Returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            if (targetOrId == null) return 0;
            int count = 0;
            foreach (var tween in running.ToArray())
            {
                if (!tween.active || !(Same(tween.id, targetOrId) || Same(tween.target, targetOrId))) continue;
                tween.DoKill(complete);
                count++;
            }
            return count;
        }

        public static int KillAll(bool complete = false)
        {
            var all = running.ToArray();
            foreach (var tween in all) tween.DoKill(complete);
            return all.Length;
        }

        static bool Same(object a, object b)
        {
            if (a == null) return false;
            if (a is UnityEngine.Object || b is UnityEngine.Object) return ReferenceEquals(a, b);
            return a.Equals(b);
        }
    }

    /// <summary>Unclamped interpolation of the value kinds DOTween moves.</summary>
    internal static class Lerps
    {
        public static float Float(float a, float b, float t) => a + (b - a) * t;

        public static Color Color(Color a, Color b, float t)
            => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);

        public static float ColorDistance(Color a, Color b)
            => (float)Math.Sqrt((b.r - a.r) * (b.r - a.r) + (b.g - a.g) * (b.g - a.g) + (b.b - a.b) * (b.b - a.b) + (b.a - a.a) * (b.a - a.a));
    }
}
