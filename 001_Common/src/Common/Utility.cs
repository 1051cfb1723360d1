/*
 * GetPlatformName returns the name given to SetupPlatformName when it is set, and otherwise maps
 * Application.platform to a fixed name, so the override has to be set before any lookup it should
 * change.
 */
using UnityEngine;

namespace Common
{
    /// <summary>
    /// The platform name that names the asset bundle manifest (AppConfig "platformName" overrides
    /// the one taken from the running platform).
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Null until SetupPlatformName is called; a null or empty value counts as unset.
        /// </summary>
        private static string s_PlatformName;

        public static void SetupPlatformName(string platformName)
        {
            s_PlatformName = platformName;
        }

        public static string GetPlatformName()
        {
            if (!string.IsNullOrEmpty(s_PlatformName))
            {
                return s_PlatformName;
            }
            // Editor and player share one name on Windows and on OSX, and every platform not
            // listed here gives Linux.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    return "Windows";
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXEditor:
                    return "OSX";
                default:
                    return "Linux";
            }
        }
    }
}
