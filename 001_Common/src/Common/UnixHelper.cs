using System;

namespace Common
{
    /// <summary>Unix time (seconds since 1970-01-01 UTC).</summary>
    public static class UnixHelper
    {
        /// <summary>Whole seconds.</summary>
        public static uint UnixShortTimestamp()
        {
            return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>Seconds with their fraction.</summary>
        public static double UnixTimestamp()
        {
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
        }
    }
}
