using LuaInterface;
using UnityEngine;

namespace Helpers
{
    /// <summary>
    /// The bridge to the iOS native SDK (splash screens, SDK functions called from Lua). There is no
    /// native SDK on this platform: the calls do nothing and CallSDKFunc answers "not available"
    /// (NotAvailable). The Lua callback is kept but never called.
    /// </summary>
    public class IOSSDKHelper
    {
        private const int NotAvailable = -1;

        private static IOSSDKHelper s_Instance;

        private static LuaFunction s_SDKCallback;

        public static IOSSDKHelper Insance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new IOSSDKHelper();
                }
                return s_Instance;
            }
        }

        public string platformSDK = "";

        public void ScreenSlashShow()
        {
            Debug.Log("IOSSDKHelper.ScreenSlashShow: no native SDK");
        }

        public void ScreenSlashClose()
        {
            Debug.Log("IOSSDKHelper.ScreenSlashClose: no native SDK");
        }

        public static void SetSDKCallback(LuaFunction callback)
        {
            s_SDKCallback = callback;
        }

        public static int CallSDKFunc(string funcName, string jsonParam)
        {
            Debug.LogFormat("IOSSDKHelper.CallSDKFunc {0}: no native SDK", funcName);
            return NotAvailable;
        }
    }
}
