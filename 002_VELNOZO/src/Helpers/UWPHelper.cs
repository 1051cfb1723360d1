/*
 * Keeps a public Lua delegate on a lazily created singleton. It can be set through SetCallbacks or
 * assigned directly. payCallback, via OnOtherEvent, and CallLuaApplicationQuit send an event name
 * with a JSON string through it, and nothing is sent while it is null. ExecCmd logs the function
 * name.
 */
using System;
using UnityEngine;


namespace Helpers
{
    public class UWPHelper : ISDKProxy
    {
        public System.Action<string, string> luaCallback;
        private string quitting;

        private static UWPHelper _instance;
        /// <summary>
        /// Created on first access and reused afterwards, so the static senders share this
        /// delegate.
        /// </summary>
        public static UWPHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UWPHelper();
                }
                return _instance;
            }
        }
        public void Update()
        {

        }

        public void Start()
        {
        }

        public static void Init(string inDebugStr)
        {
        }

        private static void OnOtherEvent(string arg1, string arg2)
        {
            Debug.Log("OnOtherEvent" + arg1);
            // Logs the prefix joined straight to the name, then forwards both strings.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
        }

        private static void payCallback()
        {
            Debug.Log("payCallback: 收到回调");
            // The payload is {"jsonStr":{"result":"true"}} once the doubled braces are unescaped.
            var str = String.Format("{{\"jsonStr\":{{\"result\":\"true\"}}}}");
            OnOtherEvent("onPay", str);
        }

        public static void SetCallbacks(Action<string, string> luaCallback)
        {
            Insance.luaCallback = luaCallback;
        }

        public void CallLuaApplicationQuit()
        {
            // Sends {"IsSuccess":true} with a boolean value.
            string Json = "{\"IsSuccess\":true}";
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
    }
}
