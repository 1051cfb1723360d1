/*
 * Holds one Lua delegate on a lazily created singleton. SetCallbacks stores it, and
 * CallLuaApplicationQuit sends OnApplicationQuit through it when it is non-null. ExecCmd is the
 * entry point from the other side. Unlike the plain name logging elsewhere, it logs both the
 * function name and the raw JSON argument.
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
    public class WindowsHelper : ISDKProxy
    {
        private System.Action<string, string> luaCallback;
        private string quitting;

        private static WindowsHelper _instance;
        /// <summary>
        /// Created on first read. SetCallbacks and the quit sender share this instance and thus its
        /// delegate.
        /// </summary>
        public static WindowsHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WindowsHelper();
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

        private static void OnOtherEvent(string arg1, string arg2)
        {
            Debug.Log("OnOtherEvent"+arg1);
            // Forwards both strings unchanged after logging the prefix joined directly to the
            // name.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            // No separator before jsonStr: reqPay with {} logs ExecCmd：reqPayjsonStr:{}.
            Debug.Log("ExecCmd：" + funcName + "jsonStr:" + jsonStr);
        }
        private void PortRoleUpLv(string str) { }
        private void PortEnterGame(string str) { }
        private void CreateCharacter(string str) { }
        void reqPay(string str)
        {
        }
        public static void SetCallbacks(Action<string, string> luaCallback)
        {

            // Replaces any earlier delegate; a null argument turns the quit event off.
            Insance.luaCallback = luaCallback;

        }

        public void CallLuaApplicationQuit()
        {
            string Json = "{\"IsSuccess\":true}";
            // IsSuccess is a JSON boolean.
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
    }
}
