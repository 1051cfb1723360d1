// Stand-in for Unity's UnityEngine.Time: game time that the frame loop advances by a fixed step
// each frame (scaled by timeScale), unscaled and "real" time (the same steps, unscaled), the frame
// count, and fixedDeltaTime (deltaTime inside FixedUpdate).
namespace UnityEngine
{
    public static partial class Time
    {
        private static float s_DeltaTime;
        private static float s_UnscaledDeltaTime;
        private static float s_Time;
        private static float s_UnscaledTime;
        private static float s_FixedTime;
        private static float s_LevelLoadTime;
        private static bool s_InFixedStep;

        public static float deltaTime
        {
            get { return s_InFixedStep ? fixedDeltaTime : s_DeltaTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_UnscaledDeltaTime; }
        }

        public static float time
        {
            get { return s_InFixedStep ? s_FixedTime : s_Time; }
        }

        public static float unscaledTime
        {
            get { return s_UnscaledTime; }
        }

        public static float realtimeSinceStartup
        {
            // Advances only by frame steps and stays fixed within a frame; Unity reads the real
            // clock on every call.
            get { return s_UnscaledTime; }
        }

        public static float timeSinceLevelLoad
        {
            get { return s_Time - s_LevelLoadTime; }
        }

        public static int frameCount { get; private set; }

        public static float timeScale { get; set; } = 1f;

        public static float fixedDeltaTime { get; set; } = 0.02f;

        internal static void BeginFrame(float frameSeconds)
        {
            frameCount++;
            s_UnscaledDeltaTime = frameSeconds;
            s_DeltaTime = frameSeconds * timeScale;
            s_Time += s_DeltaTime;
            s_UnscaledTime += frameSeconds;
        }

        internal static void BeginFixedStep()
        {
            s_FixedTime += fixedDeltaTime;
            s_InFixedStep = true;
        }

        internal static void EndFixedStep()
        {
            s_InFixedStep = false;
        }

        /// <summary>For the scene manager: timeSinceLevelLoad counts from now.</summary>
        internal static void LevelLoaded()
        {
            s_LevelLoadTime = s_Time;
        }

        internal static void ResetClock()
        {
            frameCount = 0;
            s_DeltaTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_Time = 0f;
            s_UnscaledTime = 0f;
            s_FixedTime = 0f;
            s_LevelLoadTime = 0f;
            s_InFixedStep = false;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
