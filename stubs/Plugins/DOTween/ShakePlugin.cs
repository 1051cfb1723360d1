// Stand-in for DOTween's shake and punch tweens: the value goes through a row of offsets from where
// it started (random ones for a shake, a swinging one for a punch), shrinking as it goes when asked,
// and ends back at the start.
using System;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal sealed class ShakeOffsets
    {
        internal Vector3 origin;
        internal Vector3[] offsets;

        static readonly System.Random random = new System.Random();

        /// <summary>Random offsets within strength on each axis, vibrato per second; each one turns away
        /// from the last by 180 degrees give or take the randomness.</summary>
        internal static ShakeOffsets Shake(float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            int count = Math.Max(2, (int)Math.Round(vibrato * duration));
            var offsets = new Vector3[count];
            float angle = (float)(random.NextDouble() * 360.0);
            for (int i = 0; i < count - 1; i++)
            {
                float decay = fadeOut ? (float)(count - 1 - i) / (count - 1) : 1f;
                float radians = angle * Mathf.Deg2Rad;
                float tilt = (float)(random.NextDouble() * 2 - 1);
                var direction = new Vector3(Mathf.Cos(radians), Mathf.Sin(radians), tilt);
                offsets[i] = Vector3.Scale(direction.normalized, strength) * decay;
                angle += 180f + (float)(random.NextDouble() * 2 - 1) * randomness;
            }

            offsets[count - 1] = Vector3.zero;
            return new ShakeOffsets { offsets = offsets };
        }

        /// <summary>The full punch first, then swings back past the start (scaled by elasticity),
        /// smaller each time, vibrato swings per second.</summary>
        internal static ShakeOffsets Punch(float duration, Vector3 punch, int vibrato, float elasticity)
        {
            int count = Math.Max(2, (int)Math.Round(vibrato * duration) + 1);
            var offsets = new Vector3[count];
            elasticity = Mathf.Clamp01(elasticity);
            for (int i = 0; i < count - 1; i++)
            {
                float decay = (float)(count - 1 - i) / (count - 1);
                float sign = (i & 1) == 0 ? 1f : -elasticity;
                offsets[i] = punch * (decay * sign);
            }

            offsets[count - 1] = Vector3.zero;
            return new ShakeOffsets { offsets = offsets };
        }

        internal Vector3 At(float eased)
        {
            float k = Mathf.Clamp01(eased) * offsets.Length;
            int i = Math.Min((int)k, offsets.Length - 1);
            Vector3 from = i == 0 ? Vector3.zero : offsets[i - 1];
            return origin + Vector3.LerpUnclamped(from, offsets[i], k - i);
        }
    }

    internal sealed class ShakePlugin : TweenPlugin<Vector3, ShakeOffsets, Vector3ArrayOptions>
    {
        public static readonly ShakePlugin Instance = new ShakePlugin();

        public override ShakeOffsets ConvertToStart(TweenerCore<Vector3, ShakeOffsets, Vector3ArrayOptions> t, Vector3 value)
        {
            return new ShakeOffsets { origin = value, offsets = t.endValue.offsets };
        }

        public override ShakeOffsets Add(ShakeOffsets a, ShakeOffsets b) { return b; }
        public override ShakeOffsets Subtract(ShakeOffsets a, ShakeOffsets b) { return b; }

        public override float Distance(TweenerCore<Vector3, ShakeOffsets, Vector3ArrayOptions> t)
        {
            float length = 0;
            Vector3 last = Vector3.zero;
            foreach (Vector3 offset in t.startValue.offsets)
            {
                length += Vector3.Distance(last, offset);
                last = offset;
            }

            return length;
        }

        public override void Evaluate(TweenerCore<Vector3, ShakeOffsets, Vector3ArrayOptions> t, float eased, int increments, float time)
        {
            Vector3 value = t.startValue.At(eased);
            if (t.plugOptions.snapping) value = new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z));
            t.setter(value);
        }
    }
}
