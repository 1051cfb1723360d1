/*
 * Answers storage, memory, identity and OS queries on Android by calling static Java methods
 * through Unity's AndroidJavaClass bridge. The constructor reads the Java class name from app
 * config, passing the built-in name as the default, and binds that class. Each query then forwards
 * one fixed method name and returns the result typed as long, string or int.
 */
namespace Device
{
    using UnityEngine;

    public class PhoneNativeHelperAndroid : IPhoneNative
    {
        static string toolActivityName = "com.solridor.zushi.ToolActivity";
        /// <summary>
        /// Static and set only by the constructor, so an instance must be built before any query;
        /// each new instance rebinds it for all of them.
        /// </summary>
        static AndroidJavaClass toolActivityClass;

        public PhoneNativeHelperAndroid()
        {
            toolActivityName = AppDataModel.AppConfig_GetString("ToolActivityName", "com.solridor.zushi.ToolActivity");
            // Binding throws if the Java class cannot be found; PhoneNativeHelperManager catches
            // that and falls back to the default helper.
            toolActivityClass = new AndroidJavaClass(toolActivityName);
        }

        public long GetROMTotalSpace()
        {
            return toolActivityClass.CallStatic<long>("GetROMTotalSpace");
        }

        public long GetROMFreeSpace()
        {
            return toolActivityClass.CallStatic<long>("GetROMFreeSpace");
        }

        public long GetRAMTotalSpace()
        {
            return toolActivityClass.CallStatic<long>("GetRAMTotalSpace");
        }

        public long GetRAMFreeSpace()
        {
            return toolActivityClass.CallStatic<long>("GetRAMFreeSpace");
        }

        public string GetIMEI()
        {
            return toolActivityClass.CallStatic<string>("GetIMEI");
        }

        public string GetVersion()
        {
            // This is the one query whose Java method name differs from the C# name.
            return toolActivityClass.CallStatic<string>("GetAndroidVersion");
        }

        public string GetSystemVersion()
        {
            return toolActivityClass.CallStatic<string>("GetSystemVersion");
        }

        public string GetDeviceBrand()
        {
            return toolActivityClass.CallStatic<string>("GetDeviceBrand");
        }

        public string GetSystemModel()
        {
            return toolActivityClass.CallStatic<string>("GetSystemModel");
        }

        public int GetAPILevel()
        {
            return toolActivityClass.CallStatic<int>("GetAPILevel");
        }
    }
}
