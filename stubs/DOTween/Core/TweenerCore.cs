// Stand-in for DOTween's DG.Tweening.Core.TweenerCore (not the library): a tweener that reads a value through a
// getter when it starts and writes the value between start and end through a setter every frame.
using System;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T> : Tweener
    {
        internal DOGetter<T> getter;
        internal DOSetter<T> setter;
        internal T startValue, endValue;
        internal bool hasStartValue;
        public VectorOptions options;

        /// <summary>Value between a and b at fraction t (not clamped, so Incremental loops and overshooting eases go beyond).</summary>
        internal Func<T, T, float, T> lerp;
        internal Func<T, T, T> add;
        /// <summary>How far a is from b, for speed-based tweens.</summary>
        internal Func<T, T, float> distance;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, float> distance)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            this.distance = distance;
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1f)
        {
            startValue = (T)newStartValue;
            hasStartValue = true;
            if (newDuration >= 0f) duration = newDuration;
            return this;
        }

        internal override void Startup()
        {
            if (!hasStartValue) startValue = getter();
            hasStartValue = true;
            if (isRelative && add != null) endValue = add(startValue, endValue);
            if (isSpeedBased)
            {
                float speed = duration;
                duration = speed > 0f && distance != null ? distance(startValue, endValue) / speed : 0f;
            }
        }

        internal override void Apply(float time, int loop)
        {
            float t = Eased(time);
            if (loopType == LoopType.Incremental) t += loop;
            setter(lerp(startValue, endValue, t));
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>Options of a value tween: snapping rounds the written values to whole numbers.</summary>
    public struct VectorOptions
    {
        public bool snapping;
    }
}
