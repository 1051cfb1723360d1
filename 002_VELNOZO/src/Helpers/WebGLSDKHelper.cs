using LuaInterface;
using UnityEngine;

namespace Helpers
{
    /// <summary>
    /// The bridge to the web page's SDK and storage in a WebGL build. There is no page on this
    /// platform: CallSDKFunc answers "not available" (NotAvailable), CallSDKFuncSync an empty
    /// result, SyncDB does nothing. The Lua callback is kept but never called.
    /// </summary>
    public class WebGLSDKHelper
    {
        private const int NotAvailable = -1;

        private static LuaFunction s_SDKCallback;

        public static void SetSDKCallback(LuaFunction callback)
        {
            s_SDKCallback = callback;
        }

        public static int CallSDKFunc(string funcName, string jsonParam)
        {
            Debug.LogFormat("WebGLSDKHelper.CallSDKFunc {0}: no web page", funcName);
            return NotAvailable;
        }

        public static string CallSDKFuncSync(string funcName, string jsonParam)
        {
            Debug.LogFormat("WebGLSDKHelper.CallSDKFuncSync {0}: no web page", funcName);
            return "";
        }

        public static void SyncDB()
        {
        }
    }
}
