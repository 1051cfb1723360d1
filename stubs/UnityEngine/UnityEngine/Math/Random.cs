// Stand-in for Unity's UnityEngine.Random: one shared xorshift128 generator, seeded from the clock until InitState.
using System;

namespace UnityEngine
{
    public static partial class Random
    {
        private static uint s_X, s_Y, s_Z, s_W;
        private static int s_Seed;

        static Random()
        {
            InitState(Environment.TickCount);
        }

        public static void InitState(int seed)
        {
            s_Seed = seed;
            s_X = (uint)seed;
            s_Y = s_X * 1812433253u + 1u;
            s_Z = s_Y * 1812433253u + 1u;
            s_W = s_Z * 1812433253u + 1u;
        }

        private static uint Next()
        {
            uint t = s_X ^ (s_X << 11);
            s_X = s_Y;
            s_Y = s_Z;
            s_Z = s_W;
            s_W = s_W ^ (s_W >> 19) ^ t ^ (t >> 8);
            return s_W;
        }

        // 0..1, both ends included.
        public static float value { get { return (Next() & 0x7FFFFFu) / 8388607f; } }

        // min..max, both ends included.
        public static float Range(float minInclusive, float maxInclusive)
        {
            float t = value;
            return minInclusive * (1f - t) + maxInclusive * t;
        }

        // min included, max excluded; equal bounds give min; with max below min the result is in (max, min].
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive == maxExclusive) return minInclusive;
            if (maxExclusive > minInclusive)
            {
                ulong span = (ulong)((long)maxExclusive - minInclusive);
                return (int)(minInclusive + (long)(Next() % span));
            }
            ulong back = (ulong)((long)minInclusive - maxExclusive);
            return (int)(minInclusive - (long)(Next() % back));
        }
    }
}
