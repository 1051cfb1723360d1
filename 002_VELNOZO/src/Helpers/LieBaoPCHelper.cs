/*
 * Connects a platform layer to Lua through one delegate kept on a lazily created singleton. After
 * SetCallbacks stores it, OnOtherEvent, payCallback, MsgSecCheckCallback and
 * CallLuaApplicationQuit each call it with an event name and a JSON payload. Before that, those
 * calls are skipped by the null-conditional invoke. ExecCmd, called from the other side, logs the
 * function name and does nothing more.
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
    public class LieBaoPCHelper : ISDKProxy
    {
        private System.Action<string, string> luaCallback;
        private string quitting;

        private static LieBaoPCHelper _instance;
        /// <summary>
        /// Made on first read. The delegate lives on this instance, so every static sender reads
        /// the value that SetCallbacks last stored.
        /// </summary>
        public static LieBaoPCHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LieBaoPCHelper();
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
            // The log joins prefix and name with no space, e.g. OnOtherEventonPay, and both
            // arguments are forwarded unchanged.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
        }
        private void PortRoleUpLv(string str) { }
        private void gongHuiReport(string str) { }
        private void PortEnterGame(string str) { }
        private void CreateCharacter(string str) { }
        private static void payCallback()
        {
            Debug.Log("payCallback: 收到回调");
            // After String.Format unescapes the doubled braces, the payload reads
            // {"jsonStr":{"result":"true"}}, with "true" as a string.
            var str = String.Format("{{\"jsonStr\":{{\"result\":\"true\"}}}}");
            OnOtherEvent("onPay", str);
        }
        void reqPay(string str)
        {
        }
        private static void MsgSecCheckCallback(string outstr, bool Success)
        {
            // JsonConvert.ToString adds quotes and escapes, so a quote in outstr arrives as \"
            // inside output_words.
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
            // Here IsSuccess is an unquoted JSON boolean.
            string Json = "{\"IsSuccess\":true}";
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
        void Chitchat(string str)
        {
        }
    }
}
