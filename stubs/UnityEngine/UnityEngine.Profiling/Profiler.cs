// Stand-in for UnityEngine.Profiling.Profiler: samples are counted in nesting only; memory figures
// come from the .NET runtime.
namespace UnityEngine.Profiling
{
    public static partial class Profiler
    {
        static int s_Depth;

        public static bool enabled { get; set; }

        public static void BeginSample(string name) => s_Depth++;
        public static void EndSample() { if (s_Depth > 0) s_Depth--; }

        public static long GetTotalAllocatedMemoryLong() => System.GC.GetTotalMemory(false);
    }
}
