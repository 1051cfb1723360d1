/*
 * Fallback IPhoneNative that answers every size and API-level query with zero and every text query
 * with an empty string. The manager uses it on platforms without a native bridge, and also when
 * creating a bridge throws.
 */
namespace Device
{
    public class PhoneNativeHelperDefault : IPhoneNative
    {
        public long GetROMTotalSpace()
        {
            return 0;
        }

        public long GetROMFreeSpace()
        {
            return 0;
        }

        public long GetRAMTotalSpace()
        {
            return 0;
        }

        public long GetRAMFreeSpace()
        {
            return 0;
        }

        /// <summary>
        /// Returns empty rather than null, so callers can use the text results without a null
        /// check.
        /// </summary>
        public string GetIMEI()
        {
            return string.Empty;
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
            return string.Empty;
        }

        public int GetAPILevel()
        {
            return 0;
        }
    }
}
