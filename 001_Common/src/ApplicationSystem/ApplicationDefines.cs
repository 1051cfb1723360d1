/*
 * Static application-wide settings: the Android package name that the Java helper class names are
 * built from, a switch for the C# proxy, and the platform package type with a flag beside it.
 */
namespace ApplicationSystem
{
    public static class ApplicationDefines
    {
        public static bool enableAndroidCSharpProxy = true;
        public static string androidGameJarPackageName = "com.solridor.zushi";

        /// <summary>
        /// Each of these properties appends a class name to androidGameJarPackageName, so changing
        /// that one field changes every derived Java class name together.
        /// </summary>
        public static string androidReflectionHelper
        {
            get { return ApplicationDefines.androidGameJarPackageName + ".ReflectionHelper"; }
        }

        public static string androidCSharpProxy
        {
            get { return ApplicationDefines.androidGameJarPackageName + ".CSharpProxy"; }
        }

        public static string androidToolActivity
        {
            get { return ApplicationDefines.androidGameJarPackageName + ".ToolActivity"; }
        }

        public static string androidTencentBugly
        {
            get { return ApplicationDefines.androidGameJarPackageName + ".TencentBugly"; }
        }

        public static PlatformPackageType platformPackageType = PlatformPackageType.None;
        public static  bool bPlatformPackageTypeInit = false;
    }
}
