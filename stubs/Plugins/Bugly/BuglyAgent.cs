// Stand-in for Tencent Bugly's BuglyAgent (the crash reporter's Unity bridge): crash reporting is a
// service that is not available here, so every call is taken and nothing is reported.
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

    public static void InitWithAppId(string appId)
    {
    }

    public static void EnableExceptionHandler()
    {
    }

    public static void SetUserId(string userId)
    {
    }

    public static void SetScene(int sceneId)
    {
    }
}
