// Stand-in for Unity.Jobs.LowLevel.Unsafe.JobsUtility: the job system's worker count (no jobs run
// here), from the machine's processor count less the main thread, settable as in Unity.
namespace Unity.Jobs.LowLevel.Unsafe
{
    public static partial class JobsUtility
    {
        public static int JobWorkerMaximumCount => System.Math.Max(1, System.Environment.ProcessorCount - 1);

        static int s_Workers = JobWorkerMaximumCount;

        public static int JobWorkerCount
        {
            get => s_Workers;
            set => s_Workers = System.Math.Clamp(value, 0, JobWorkerMaximumCount);
        }
    }
}
