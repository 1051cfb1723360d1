// Stand-in for Unity's UnityEngine enums of the core (logging, platform, messages, transform space,
// hide flags, reachability, loading priority, screen and device orientation, touch phase, keys).
namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        WebGLPlayer = 17,
    }

    public enum SendMessageOptions
    {
        /// <summary>
        /// Only RequireReceiver is defined in this stub, while Unity also has DontRequireReceiver
        /// (1), which turns off the missing-receiver error.
        /// </summary>
        RequireReceiver = 0,
    }

    public enum Space
    {
        World = 0,
        Self = 1,
    }

    [System.Flags]
    public enum HideFlags
    {
        DontSave = 52,
        HideAndDontSave = 61,
    }

    public enum NetworkReachability
    {
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum ThreadPriority
    {
        BelowNormal = 1,
    }

    public enum ScreenOrientation
    {
        LandscapeLeft = 3,
        LandscapeRight = 4,
    }

    public enum DeviceOrientation
    {
        Unknown = 0,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    [System.Flags]
    public enum CopyTextureSupport
    {
        None = 0,
    }

    public enum KeyCode
    {
        UpArrow = 273,
        DownArrow = 274,
        RightControl = 305,
        LeftControl = 306,
    }

    public static partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
