namespace Device
{
    using UnityEngine;

    /// <summary>
    /// Reads device details through static methods of a Java class whose name comes from app
    /// config. The constructor can throw when that class cannot be loaded.
    /// </summary>
    public class PhoneNativeHelperAndroid : IPhoneNative
    {
        static string jc1Name = "com.solridor.zushi.ToolActivity";
        static AndroidJavaClass jc1;

        /// <summary>
        /// This overwrites the static class name and handle, so the last instance built decides
        /// which Java class is used.
        /// </summary>
        public PhoneNativeHelperAndroid()
        {
            jc1Name = AppDataModel.AppConfig_GetString("ToolActivityName", "com.solridor.zushi.ToolActivity");
            jc1 = new AndroidJavaClass(jc1Name);
        }

        public long GetROMTotalSpace()
        {
            return jc1.CallStatic<long>("GetROMTotalSpace");
        }

        public long GetROMFreeSpace()
        {
            return jc1.CallStatic<long>("GetROMFreeSpace");
        }

        public long GetRAMTotalSpace()
        {
            return jc1.CallStatic<long>("GetRAMTotalSpace");
        }

        public long GetRAMFreeSpace()
        {
            return jc1.CallStatic<long>("GetRAMFreeSpace");
        }

        public string GetIMEI()
        {
            return jc1.CallStatic<string>("GetIMEI");
        }

        public string GetVersion()
        {
            return jc1.CallStatic<string>("GetAndroidVersion");
        }

        public string GetSystemVersion()
        {
            return jc1.CallStatic<string>("GetSystemVersion");
        }

        public string GetDeviceBrand()
        {
            return jc1.CallStatic<string>("GetDeviceBrand");
        }

        public string GetSystemModel()
        {
            return jc1.CallStatic<string>("GetSystemModel");
        }

        public int GetAPILevel()
        {
            return jc1.CallStatic<int>("GetAPILevel");
        }
    }
}
