// Stand-in for Unity's UnityEngine.Application: the paths (set by the host: the Launcher points them
// at the checkout and a writable folder), the platform (this machine's desktop player), identity,
// frame rate, Quit (ends EngineLoop.Run), the log and low-memory events. OpenURL opens nothing.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public delegate void LowMemoryCallback();

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static event LogCallback logMessageReceived;

        public static event LowMemoryCallback lowMemory;

        /// <summary>For other parts of the stand-in: raised when the player quits, after OnApplicationQuit.</summary>
        internal static event Action quitting;

        internal static bool s_QuitRequested;

        private static string s_TempPath;

        private static readonly ConcurrentQueue<(string, string, LogType)> s_PendingLogs = new ConcurrentQueue<(string, string, LogType)>();

        public static string dataPath { get; set; } = AppContext.BaseDirectory.TrimEnd('/', '\\');

        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");

        public static string temporaryCachePath
        {
            get { return s_TempPath ?? Path.Combine(persistentDataPath, "cache"); }
            set { s_TempPath = value; }
        }

        public static RuntimePlatform platform { get; set; } = DesktopPlatform();

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying { get; internal set; } = true;

        public static string identifier { get; set; } = "";

        public static int targetFrameRate { get; set; } = -1;

        public static bool runInBackground { get; set; }

        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Asks the frame loop to stop after the current frame (EngineLoop.Run then quits).</summary>
        public static void Quit()
        {
            s_QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
        }

        private static RuntimePlatform DesktopPlatform()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return RuntimePlatform.WindowsPlayer;
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return RuntimePlatform.OSXPlayer;
            }
            return RuntimePlatform.LinuxPlayer;
        }

        /// <summary>logMessageReceived runs on the main thread only (the one that steps the frames):
        /// a message logged on another thread waits for the next frame. An exception thrown by a
        /// handler goes to the console, not to the logger (which would raise the event again).</summary>
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (!EngineLoop.OnMainThread)
            {
                s_PendingLogs.Enqueue((condition, stackTrace, type));
                return;
            }
            Raise(condition, stackTrace, type);
        }

        private static void Raise(string condition, string stackTrace, LogType type)
        {
            try
            {
                logMessageReceived?.Invoke(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Exception in a logMessageReceived handler: " + e);
            }
        }

        internal static void RaisePendingLogs()
        {
            while (s_PendingLogs.TryDequeue(out (string condition, string stackTrace, LogType type) log))
            {
                Raise(log.condition, log.stackTrace, log.type);
            }
        }

        internal static void RaiseQuitting()
        {
            quitting?.Invoke();
        }

        internal static void ResetState()
        {
            logMessageReceived = null;
            s_PendingLogs.Clear();
            lowMemory = null;
            quitting = null;
            s_QuitRequested = false;
            isPlaying = true;
            targetFrameRate = -1;
        }
    }
}
