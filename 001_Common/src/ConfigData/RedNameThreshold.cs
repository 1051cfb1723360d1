/*
 * Static lower and upper red-name thresholds, defaulting to 5 and 100.
 */
using UnityEngine;
using ConfigJson;

namespace ConfigData
{
    public static class RedNameThreshold
    {
        public static int redNameMin = 5;
        public static int redNameMax = 100;
    }
}
