/*
 * Holds a Lua delegate on a lazily created singleton. SetCallbacks stores it, and
 * CallLuaApplicationQuit sends OnApplicationQuit with {"IsSuccess":true} through it, skipping the
 * call while it is null. ExecCmd receives commands from the other side and logs the function name.
 */
using System;
using DG.Tweening;
using Random = System.Random;
using UnityEngine;
using UnityEngine.EventSystems;
using Sirenix.OdinInspector;

namespace Helpers
{
    public class SteamHelper : ISDKProxy
    {
        private System.Action<string, string> luaCallback;
        private string quitting;

        private static SteamHelper _instance;
        /// <summary>
        /// Created on first read. SetCallbacks and the senders share this single instance and its
        /// delegate.
        /// </summary>
        public static SteamHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SteamHelper();
                }
                return _instance;
            }
        }

        public void Update()
        {

        }

        public static void Init(string inDebugStr)
        {

        }

        private static void OnOtherEvent(string arg1, string arg2)
        {
            Debug.Log("OnOtherEvent" + arg1);
            // Logs the prefix joined directly to the name, then passes both strings on unchanged.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
        }
        private void PortRoleUpLv(string str) { }
        private void PortEnterGame(string str) { }
        private void CreateCharacter(string str) { }
        void reqPay(string str)
        {
        }

        public static void SetCallbacks(Action<string, string> luaCallback)
        {
            // A later call replaces the earlier delegate; only one is held at a time.
            Insance.luaCallback = luaCallback;
        }

        public void CallLuaApplicationQuit()
        {
            string Json = "{\"IsSuccess\":true}";
            // The payload uses an unquoted boolean.
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
    }
}
