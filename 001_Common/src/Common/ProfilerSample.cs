namespace Common
{
    /// <summary>
    /// The switches of the profiler samples: whether samples are taken, and whether their names may
    /// be built with string formatting.
    /// </summary>
    public static class ProfilerSample
    {
        public static bool EnableProfilerSample { get; set; }

        public static bool EnableFormatStringOutput { get; set; }
    }
}
