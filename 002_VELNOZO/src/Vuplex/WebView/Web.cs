/*
 * Static global web view settings, callable without any prefab instance: each method takes a flag,
 * a URL or a string and returns nothing.
 */
using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// Provides global static functions for working with web views.
    /// </summary>
    public static class Web {

        public static void DeleteCookies(string url, string cookieName = null) {}

        public static void ClearAllData() {}

        public static void EnableRemoteDebugging() {}

        public static void SetAutoplayEnabled(bool enabled) {}

        public static void SetCameraAndMicrophoneEnabled(bool enabled) {}

        public static void SetIgnoreCertificateErrors(bool ignore) {}

        public static void SetStorageEnabled(bool enabled) {}

        /// <summary>
        /// This overload chooses by a bool, while the string overload below takes the user agent
        /// text itself.
        /// </summary>
        public static void SetUserAgent(bool mobile) {}

        public static void SetUserAgent(string userAgent) {}
    }
}
