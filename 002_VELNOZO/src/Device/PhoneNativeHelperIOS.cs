/*
 * Answers IPhoneNative queries on iOS using only Unity's SystemInfo. GetIMEI returns the device
 * identifier and GetSystemModel returns the model name. Storage, memory and API level report zero,
 * and the other text queries return an empty string.
 */
namespace Device
{
    using UnityEngine;

    public class PhoneNativeHelperIOS : IPhoneNative
    {
        public long GetROMTotalSpace()
        {
            return 0L;
        }

        public long GetROMFreeSpace()
        {
            return 0L;
        }

        public long GetRAMTotalSpace()
        {
            return 0L;
        }

        public long GetRAMFreeSpace()
        {
            return 0L;
        }

        public string GetIMEI()
        {
            // This is Unity's device unique identifier, not a hardware IMEI.
            return SystemInfo.deviceUniqueIdentifier;
        }

        public string GetVersion()
        {
            return string.Empty;
        }

        public string GetSystemVersion()
        {
            return string.Empty;
        }

        public string GetDeviceBrand()
        {
            return string.Empty;
        }

        public string GetSystemModel()
        {
            return SystemInfo.deviceModel;
        }

        public int GetAPILevel()
        {
            return 0;
        }
    }
}
