/*
 * Links a platform layer to Lua through one delegate stored on a lazily created singleton.
 * SetCallbacks stores that delegate. OnOtherEvent, payCallback, MsgSecCheckCallback and
 * CallLuaApplicationQuit each pass it an event name and a JSON string, and nothing is delivered
 * while it is null. ExecCmd takes calls in the other direction but only logs the function name.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using Random = System.Random;
using ApplicationSystem;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Helpers
{
    public class FeiHuoPCHelper : ISDKProxy
    {
        private System.Action<string, string> luaCallback;
        private string quitting;

        private static FeiHuoPCHelper _instance;
        /// <summary>
        /// Built on first read. Every static method reaches the delegate through this one instance,
        /// so a single SetCallbacks call serves all of them.
        /// </summary>
        public static FeiHuoPCHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FeiHuoPCHelper();
                }
                return _instance;
            }
        }
        public static void Init(string inDebugStr)
        {

        }
        public void Update()
        {

        }
        public static void reqlogin()
        {

        }

        private static void OnOtherEvent(string arg1, string arg2)
        {
            Debug.Log("OnOtherEvent" + arg1);
            // The log has no separator, for example OnOtherEventonPay. Both arguments are then
            // forwarded unchanged.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
        }
        private void PortExitGame(string str)
        {
        }

        private void PortRoleUpLv(string str) { }
        private void PortEnterGame(string str) { }
        private void CreateCharacter(string str) { }
        private static void payCallback()
        {
            Debug.Log("payCallback: 收到回调");
            // The doubled braces are String.Format escapes, so the payload is
            // {"jsonStr":{"result":"true"}}, where result is a string and not a JSON boolean.
            var str = String.Format("{{\"jsonStr\":{{\"result\":\"true\"}}}}");
            OnOtherEvent("onPay", str);
        }
        void reqPay(string str)
        {
        }
        private static void MsgSecCheckCallback(string outstr, bool Success)
        {
            // JsonConvert.ToString quotes and escapes the text, so he said "hi" becomes
            // {"jsonStr":{"output_words":"he said \"hi\""}}.
            var str = String.Format("{{\"jsonStr\":{{\"output_words\":{0}}}}}", JsonConvert.ToString(outstr));
            Insance.luaCallback?.Invoke("onreMsgSecCheck", str);
        }
        void chaMsgSecCheck(string str)
        {
        }
        public static void SetCallbacks(Action<string, string> luaCallback)
        {
            Insance.luaCallback = luaCallback;
        }

        public void CallLuaApplicationQuit()
        {
            // IsSuccess is a real JSON boolean here, unlike the quoted "true" in the pay payload.
            string Json = "{\"IsSuccess\":true}";
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
        void Chitchat(string str)
        {
        }
    }
}
