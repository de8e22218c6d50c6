// Stand-in for DOTween's DG.Tweening.Tween, Tweener and TweenCallback (not the library): a tween's settings, its
// clock (delay, loops, yoyo) and its callbacks; DOTween's frame update moves it with Time.deltaTime.
using System;
using DG.Tweening.Core.Easing;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public abstract class Tween
    {
        public object id;
        public object target;

        internal float delay;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = DOTween.defaultEaseType;
        internal bool isRelative;
        internal bool isSpeedBased;
        internal bool autoKill = DOTween.defaultAutoKill;
        internal TweenCallback onStart, onUpdate, onStepComplete, onComplete, onKill;
        internal Sequence sequenceParent;

        internal bool active = true;
        internal bool playing = true;
        internal bool started;
        internal bool complete;
        internal float delayLeft;
        /// <summary>Time run after the delay, over all loops.</summary>
        internal float position;
        internal int completedLoops;

        internal float FullDuration => duration <= 0f ? 0f : loops < 0 ? float.PositiveInfinity : duration * loops;

        /// <summary>Reads the start values; called once, when the tween first runs (after its delay).</summary>
        internal abstract void Startup();

        /// <summary>Shows the tween at <paramref name="time"/> (0..duration, already turned for yoyo) of loop <paramref name="loop"/>.</summary>
        internal abstract void Apply(float time, int loop);

        /// <summary>A new loop begins (sequences reset their children here).</summary>
        internal virtual void OnNewLoop() { }

        internal float Eased(float time) => EaseManager.Evaluate(ease, time, duration);

        /// <summary>One frame of a tween that no sequence holds.</summary>
        internal void Update(float dt)
        {
            if (delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f) return;
                dt = -delayLeft;
                delayLeft = 0f;
            }
            Goto(position + dt);
        }

        /// <summary>Moves the tween to <paramref name="to"/> seconds after its delay, firing the callbacks passed on the way.</summary>
        internal void Goto(float to)
        {
            if (!active) return;
            if (!started)
            {
                started = true;
                Startup();
                onStart?.Invoke();
                if (!active) return;
            }
            float full = FullDuration;
            if (to > full) to = full;
            if (to < 0f) to = 0f;
            int loopsDone;
            float loopTime;
            if (to >= full)
            {
                loopsDone = duration <= 0f ? Math.Max(loops, 1) : loops;
                loopTime = duration;
            }
            else
            {
                loopsDone = (int)(to / duration);
                loopTime = to - loopsDone * duration;
            }
            position = to;
            if (loopsDone < completedLoops) { completedLoops = loopsDone; complete = false; }
            while (completedLoops < loopsDone)
            {
                Apply(LoopTurned(duration, completedLoops), completedLoops);
                completedLoops++;
                onStepComplete?.Invoke();
                if (!active) return;
                if (completedLoops < loopsDone || to < full) OnNewLoop();
            }
            if (to < full || loopsDone == 0) Apply(LoopTurned(loopTime, loopsDone), loopsDone);
            onUpdate?.Invoke();
            if (!active) return;
            if (to >= full && !complete)
            {
                complete = true;
                onComplete?.Invoke();
            }
        }

        float LoopTurned(float time, int loop) => loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - time : time;

        internal void GotoFromParent(float time)
        {
            time -= delay;
            if (time < 0f)
            {
                if (started && position > 0f) Goto(0f);
                return;
            }
            if (complete && time >= FullDuration) return;
            Goto(time);
        }

        internal void ResetClock()
        {
            position = 0f;
            completedLoops = 0;
            complete = false;
            delayLeft = delay;
        }

        internal void DoComplete()
        {
            if (!active || complete || float.IsInfinity(FullDuration)) return;
            delayLeft = 0f;
            Goto(FullDuration);
        }

        internal void DoKill(bool completeFirst)
        {
            if (!active) return;
            if (completeFirst) DoComplete();
            if (!active) return;
            active = false;
            playing = false;
            DOTween.Remove(this);
            onKill?.Invoke();
            OnKilled();
        }

        internal virtual void OnKilled() { }
    }

    /// <summary>A tween that moves one value.</summary>
    public abstract class Tweener : Tween
    {
        /// <summary>Sets the value the tween starts from (and its duration when <paramref name="newDuration"/> is not negative).</summary>
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1f);

        internal TweenCallback<int> onWaypointChange;
    }
}
