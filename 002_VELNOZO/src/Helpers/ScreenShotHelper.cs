using System;

namespace Helpers
{
    /// <summary>
    /// Saves a screenshot through the platform and reports (success, path or error). Nothing is drawn
    /// on this platform, so there is no picture to take: the callback hears failure at once.
    /// </summary>
    public static class ScreenShotHelper
    {
        public static void CaptureScreenshot(Action<bool, string> callback)
        {
            callback?.Invoke(false, "screenshot not available");
        }
    }
}
