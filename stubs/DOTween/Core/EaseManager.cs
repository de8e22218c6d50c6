// Stand-in for DOTween's DG.Tweening.Core.Easing.EaseManager (not the library): the easing curves, each from its formula.
using System;

namespace DG.Tweening.Core.Easing
{
    public static class EaseManager
    {
        /// <summary>
        /// The Back eases use this fixed overshoot, while DOTween's own EaseManager.Evaluate takes
        /// the overshoot as an argument from the tween's SetEase, so a custom overshoot set there
        /// has no effect in this stub.
        /// </summary>
        const float BackOvershoot = 1.70158f;

        /// <summary>Eased fraction (0 at the start, 1 at the end) for <paramref name="time"/> out of <paramref name="duration"/>.</summary>
        public static float Evaluate(Ease ease, float time, float duration)
        {
            float x = duration <= 0f ? 1f : Math.Clamp(time / duration, 0f, 1f);
            switch (ease)
            {
                case Ease.Linear: return x;
                case Ease.InSine: return 1f - MathF.Cos(x * MathF.PI / 2f);
                case Ease.OutSine: return MathF.Sin(x * MathF.PI / 2f);
                case Ease.InOutSine: return -(MathF.Cos(MathF.PI * x) - 1f) / 2f;
                case Ease.InQuad: return In(x, 2);
                case Ease.Unset:
                case Ease.OutQuad: return Out(x, 2);
                case Ease.InOutQuad: return InOut(x, 2);
                case Ease.InCubic: return In(x, 3);
                case Ease.OutCubic: return Out(x, 3);
                case Ease.InOutCubic: return InOut(x, 3);
                case Ease.InQuart: return In(x, 4);
                case Ease.OutQuart: return Out(x, 4);
                case Ease.InOutQuart: return InOut(x, 4);
                case Ease.InQuint: return In(x, 5);
                case Ease.OutQuint: return Out(x, 5);
                case Ease.InOutQuint: return InOut(x, 5);
                case Ease.InExpo: return x == 0f ? 0f : MathF.Pow(2f, 10f * x - 10f);
                case Ease.OutExpo: return x == 1f ? 1f : 1f - MathF.Pow(2f, -10f * x);
                case Ease.InOutExpo:
                    if (x == 0f || x == 1f) return x;
                    return x < 0.5f ? MathF.Pow(2f, 20f * x - 10f) / 2f : (2f - MathF.Pow(2f, -20f * x + 10f)) / 2f;
                case Ease.InCirc: return 1f - MathF.Sqrt(1f - x * x);
                case Ease.OutCirc: return MathF.Sqrt(1f - (x - 1f) * (x - 1f));
                case Ease.InOutCirc:
                    return x < 0.5f ? (1f - MathF.Sqrt(1f - 4f * x * x)) / 2f : (MathF.Sqrt(1f - (-2f * x + 2f) * (-2f * x + 2f)) + 1f) / 2f;
                // The elastic formulas below keep a fixed amplitude and period, unlike DOTween,
                // which computes them from the tween's overshootOrAmplitude and period arguments.
                case Ease.InElastic:
                    if (x == 0f || x == 1f) return x;
                    return -MathF.Pow(2f, 10f * x - 10f) * MathF.Sin((10f * x - 10.75f) * (2f * MathF.PI / 3f));
                case Ease.OutElastic:
                    if (x == 0f || x == 1f) return x;
                    return MathF.Pow(2f, -10f * x) * MathF.Sin((10f * x - 0.75f) * (2f * MathF.PI / 3f)) + 1f;
                case Ease.InOutElastic:
                    if (x == 0f || x == 1f) return x;
                    float c5 = 2f * MathF.PI / 4.5f;
                    return x < 0.5f
                        ? -(MathF.Pow(2f, 20f * x - 10f) * MathF.Sin((20f * x - 11.125f) * c5)) / 2f
                        : MathF.Pow(2f, -20f * x + 10f) * MathF.Sin((20f * x - 11.125f) * c5) / 2f + 1f;
                case Ease.InBack: return (BackOvershoot + 1f) * x * x * x - BackOvershoot * x * x;
                case Ease.OutBack:
                    float y = x - 1f;
                    return 1f + (BackOvershoot + 1f) * y * y * y + BackOvershoot * y * y;
                case Ease.InOutBack:
                    float c2 = BackOvershoot * 1.525f;
                    return x < 0.5f
                        ? (2f * x) * (2f * x) * ((c2 + 1f) * 2f * x - c2) / 2f
                        : ((2f * x - 2f) * (2f * x - 2f) * ((c2 + 1f) * (x * 2f - 2f) + c2) + 2f) / 2f;
                case Ease.InBounce: return 1f - OutBounce(1f - x);
                case Ease.OutBounce: return OutBounce(x);
                case Ease.InOutBounce: return x < 0.5f ? (1f - OutBounce(1f - 2f * x)) / 2f : (1f + OutBounce(2f * x - 1f)) / 2f;
                default: return x;
            }
        }

        static float In(float x, int n) => MathF.Pow(x, n);
        static float Out(float x, int n) => 1f - MathF.Pow(1f - x, n);
        static float InOut(float x, int n) => x < 0.5f ? MathF.Pow(2f, n - 1) * MathF.Pow(x, n) : 1f - MathF.Pow(-2f * x + 2f, n) / 2f;

        static float OutBounce(float x)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (x < 1f / d1) return n1 * x * x;
            if (x < 2f / d1) { x -= 1.5f / d1; return n1 * x * x + 0.75f; }
            if (x < 2.5f / d1) { x -= 2.25f / d1; return n1 * x * x + 0.9375f; }
            x -= 2.625f / d1;
            return n1 * x * x + 0.984375f;
        }
    }
}
