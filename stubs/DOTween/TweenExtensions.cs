// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions and TweenExtensions (not the library): the chained
// settings and callbacks of a tween, a sequence's layout, and the controls (Kill, Play, Pause, Complete...).
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t.started) t.delayLeft += delay - t.delay;
            t.delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loopType = loopType;
            return t.SetLoops(loops);
        }

        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.isRelative = isRelative; return t; }

        /// <summary>The duration given at creation becomes a speed (units per second); the duration follows from the distance when the tween starts.</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween { t.isSpeedBased = isSpeedBased; return t; }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }

        /// <summary>Called with the index of the waypoint a path tween has just reached (0 is the start).</summary>
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tweener { t.onWaypointChange = action; return t; }

        /// <summary>Adds the tween at the end of the sequence.</summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(t, s.duration);
            return s;
        }

        /// <summary>Adds an empty stretch of time at the end of the sequence.</summary>
        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.duration += interval;
            return s;
        }
    }

    /// <summary>Controls of a tween; like the library, each does nothing (or answers false) when the tween is null.</summary>
    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t?.DoKill(complete);

        public static bool IsActive(this Tween t) => t != null && t.active;

        public static bool IsPlaying(this Tween t) => t != null && t.active && t.playing && !t.complete;

        public static bool IsComplete(this Tween t) => t != null && t.active && t.complete;

        public static T Pause<T>(this T t) where T : Tween { if (t != null) t.playing = false; return t; }

        public static T Play<T>(this T t) where T : Tween { if (t != null && t.active) t.playing = true; return t; }

        /// <summary>Jumps to the end (firing OnComplete); with autoKill the tween is then killed.</summary>
        public static void Complete(this Tween t)
        {
            if (t == null) return;
            t.DoComplete();
            if (t.active && t.complete && t.sequenceParent == null && t.autoKill) t.DoKill(false);
        }

        /// <summary>Lets a coroutine wait until the tween is complete or killed.</summary>
        public static CustomYieldInstruction WaitForCompletion(this Tween t) => new WaitForTween(t);

        sealed class WaitForTween : CustomYieldInstruction
        {
            readonly Tween tween;
            public WaitForTween(Tween tween) { this.tween = tween; }
            public override bool keepWaiting => tween != null && tween.active && !tween.complete;
        }
    }
}
