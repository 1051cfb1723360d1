// Stand-in for DOTween's ease equations (DG.Tweening.Core): the 0..1 eased position for a time inside
// a duration, for each Ease, a custom EaseFunction or an animation curve.
using System;

namespace DG.Tweening.Core
{
    internal static class EaseManager
    {
        const float HalfPi = (float)(Math.PI / 2);
        const float TwoPi = (float)(Math.PI * 2);

        internal static float Evaluate(Tween t, float time, float duration)
        {
            if (t.customEase != null) return t.customEase(time, duration, t.easeOvershootOrAmplitude, t.easePeriod);
            return Evaluate(t.easeType, time, duration, t.easeOvershootOrAmplitude, t.easePeriod);
        }

        internal static float Evaluate(Ease ease, float time, float duration, float overshootOrAmplitude, float period)
        {
            if (duration <= 0) return 1f;
            float x = time / duration;
            if (x <= 0) x = 0;
            else if (x >= 1) x = 1;
            float s = overshootOrAmplitude;
            switch (ease)
            {
                case Ease.Linear:
                    return x;
                case Ease.InSine:
                    return 1f - (float)Math.Cos(x * HalfPi);
                case Ease.OutSine:
                    return (float)Math.Sin(x * HalfPi);
                case Ease.InOutSine:
                    return -0.5f * ((float)Math.Cos(Math.PI * x) - 1f);
                case Ease.InQuad:
                    return x * x;
                case Ease.Unset:
                case Ease.OutQuad:
                    return -x * (x - 2f);
                case Ease.InOutQuad:
                    return x < 0.5f ? 2f * x * x : -2f * x * x + 4f * x - 1f;
                case Ease.InCubic:
                    return x * x * x;
                case Ease.OutCubic:
                    x -= 1f;
                    return x * x * x + 1f;
                case Ease.InOutCubic:
                    return x < 0.5f ? 4f * x * x * x : 1f - (float)Math.Pow(-2f * x + 2f, 3) / 2f;
                case Ease.InQuart:
                    return x * x * x * x;
                case Ease.OutQuart:
                    return 1f - (float)Math.Pow(1f - x, 4);
                case Ease.InOutQuart:
                    return x < 0.5f ? 8f * x * x * x * x : 1f - (float)Math.Pow(-2f * x + 2f, 4) / 2f;
                case Ease.InQuint:
                    return x * x * x * x * x;
                case Ease.OutQuint:
                    return 1f - (float)Math.Pow(1f - x, 5);
                case Ease.InOutQuint:
                    return x < 0.5f ? 16f * x * x * x * x * x : 1f - (float)Math.Pow(-2f * x + 2f, 5) / 2f;
                case Ease.InExpo:
                    return x <= 0 ? 0f : (float)Math.Pow(2, 10 * (x - 1));
                case Ease.OutExpo:
                    return x >= 1 ? 1f : 1f - (float)Math.Pow(2, -10 * x);
                case Ease.InOutExpo:
                    if (x <= 0) return 0f;
                    if (x >= 1) return 1f;
                    return x < 0.5f ? (float)Math.Pow(2, 20 * x - 10) / 2f : (2f - (float)Math.Pow(2, -20 * x + 10)) / 2f;
                case Ease.InCirc:
                    return 1f - (float)Math.Sqrt(1f - x * x);
                case Ease.OutCirc:
                    return (float)Math.Sqrt(1f - (x - 1f) * (x - 1f));
                case Ease.InOutCirc:
                    return x < 0.5f
                        ? (1f - (float)Math.Sqrt(1f - 4f * x * x)) / 2f
                        : ((float)Math.Sqrt(1f - (-2f * x + 2f) * (-2f * x + 2f)) + 1f) / 2f;
                case Ease.InElastic:
                    return 1f - Elastic(1f - x, s, period, duration);
                case Ease.OutElastic:
                    return Elastic(x, s, period, duration);
                // With no period given, Elastic uses 0.3 of the duration here for the InOut ease
                // as well. The library's InOutElastic uses 0.45 of the duration in that case.
                case Ease.InOutElastic:
                    return x < 0.5f
                        ? (1f - Elastic(1f - 2f * x, s, period, duration)) / 2f
                        : (1f + Elastic(2f * x - 1f, s, period, duration)) / 2f;
                case Ease.InBack:
                    return x * x * ((s + 1f) * x - s);
                case Ease.OutBack:
                    x -= 1f;
                    return x * x * ((s + 1f) * x + s) + 1f;
                case Ease.InOutBack:
                {
                    float s2 = s * 1.525f;
                    return x < 0.5f
                        ? (2f * x) * (2f * x) * ((s2 + 1f) * 2f * x - s2) / 2f
                        : ((2f * x - 2f) * (2f * x - 2f) * ((s2 + 1f) * (2f * x - 2f) + s2) + 2f) / 2f;
                }
                case Ease.InBounce:
                    return 1f - Bounce(1f - x);
                case Ease.OutBounce:
                    return Bounce(x);
                case Ease.InOutBounce:
                    return x < 0.5f ? (1f - Bounce(1f - 2f * x)) / 2f : (1f + Bounce(2f * x - 1f)) / 2f;
                // All four flash eases give the same straight back-and-forth here, and the period
                // is ignored. In the library, the period sets the power of the ease, and the In,
                // Out and InOut kinds each shape the flashes differently.
                case Ease.Flash:
                case Ease.InFlash:
                case Ease.OutFlash:
                case Ease.InOutFlash:
                    return Flash(x, s);
                default:
                    return x;
            }
        }

        /// <summary>Out-elastic: overshoots and settles at 1 with the given amplitude and period.</summary>
        static float Elastic(float x, float amplitude, float period, float duration)
        {
            if (x <= 0) return 0f;
            if (x >= 1) return 1f;
            float p = period > 0 ? period / Math.Max(duration, 0.0001f) : 0.3f;
            float a = amplitude;
            float shift;
            if (a < 1f)
            {
                a = 1f;
                shift = p / 4f;
            }
            else
            {
                shift = p / TwoPi * (float)Math.Asin(1f / a);
            }

            return a * (float)Math.Pow(2, -10 * x) * (float)Math.Sin((x - shift) * TwoPi / p) + 1f;
        }

        static float Bounce(float x)
        {
            const float n = 7.5625f;
            const float d = 2.75f;
            if (x < 1f / d) return n * x * x;
            if (x < 2f / d)
            {
                x -= 1.5f / d;
                return n * x * x + 0.75f;
            }

            if (x < 2.5f / d)
            {
                x -= 2.25f / d;
                return n * x * x + 0.9375f;
            }

            x -= 2.625f / d;
            return n * x * x + 0.984375f;
        }

        /// <summary>
        /// Goes back and forth between start (0) and end (1), once per flash (the overshoot value):
        /// an odd number of flashes ends at the end, an even one back at the start.
        /// </summary>
        static float Flash(float x, float flashes)
        {
            int n = Math.Max(1, (int)Math.Round(flashes));
            float phase = x * n;
            int step = Math.Min((int)Math.Floor(phase), n - 1);
            float inStep = phase - step;
            return (step & 1) == 0 ? inStep : 1f - inStep;
        }
    }
}
