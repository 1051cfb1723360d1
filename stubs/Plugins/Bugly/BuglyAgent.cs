// Stand-in for Tencent Bugly's BuglyAgent (crash reporter): there is no reporting service here,
// so every call does nothing.
public static partial class BuglyAgent
{
    public static void ConfigDebugMode(bool enable)
    {
    }

    public static void ConfigDefault(string channel, string version, string user, long delay)
    {
    }

    public static void ConfigAutoReportLogLevel(LogSeverity level)
    {
    }

    public static void EnableExceptionHandler()
    {
    }

    public static void InitWithAppId(string appId)
    {
    }

    public static void SetScene(int sceneId)
    {
    }

    public static void SetUserId(string userId)
    {
    }
}
