// Stand-in for Unity's UnityEngine.Screen and Resolution: a window of a given size (the host can set
// it; SetResolution changes it), its orientation and sleep timeout; the safe area is the whole screen.
namespace UnityEngine
{
    public partial struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString()
        {
            return width + " x " + height + " @ " + refreshRate + "Hz";
        }
    }

    public static partial class Screen
    {
        private const int DefaultWidth = 1280;
        private const int DefaultHeight = 720;

        public static int width { get; set; } = DefaultWidth;

        public static int height { get; set; } = DefaultHeight;

        public static bool fullScreen { get; set; }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static Resolution currentResolution
        {
            // The refresh rate is fixed at 60 here; Unity reports the display's own rate.
            get { return new Resolution { width = width, height = height, refreshRate = 60 }; }
        }

        public static Rect safeArea
        {
            get { return new Rect(0f, 0f, width, height); }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Takes effect at once here; Unity applies it at the end of the frame.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void ResetState()
        {
            width = DefaultWidth;
            height = DefaultHeight;
            fullScreen = false;
            orientation = ScreenOrientation.LandscapeLeft;
            sleepTimeout = SleepTimeout.SystemSetting;
        }
    }
}
