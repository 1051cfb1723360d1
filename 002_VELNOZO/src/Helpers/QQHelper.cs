/*
 * Keeps a Lua delegate on a lazily created singleton and pushes event names with JSON strings
 * through it. The delegate field is public, so it can be set directly as well as through
 * SetCallbacks. payCallback, via OnOtherEvent, and CallLuaApplicationQuit send nothing while it is
 * null. ExecCmd and ExecuteReflection both log the function name and return null.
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
    public class QQHelper : ISDKProxy
    {
        public System.Action<string, string> luaCallback;
        private string quitting;

        private static QQHelper _instance;
        /// <summary>
        /// Built on first access. The static senders use this instance, so they share whatever
        /// delegate is assigned.
        /// </summary>
        public static QQHelper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new QQHelper();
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
            // The log prints e.g. OnOtherEventonPay, and the arguments are forwarded unchanged.
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        public static string ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
            // Callers always receive null from this method.
            return null;
        }
        
        public static string ExecuteReflection(string funcName, string jsonStr)
        {
            // Logs with the same ExecCmd prefix, so its entries cannot be told apart from ExecCmd
            // in the log.
            Debug.Log("ExecCmd：" + funcName);
            return null;
        }
        

        private static void payCallback()
        {
            Debug.Log("payCallback: 收到回调");
            // The payload after unescaping is {"jsonStr":{"result":"true"}}.
            var str = String.Format("{{\"jsonStr\":{{\"result\":\"true\"}}}}");
            OnOtherEvent("onPay", str);
        }

        public static void SetCallbacks(Action<string, string> luaCallback)
        {
            Insance.luaCallback = luaCallback;
        }

        public void CallLuaApplicationQuit()
        {
            // IsSuccess is sent as a JSON boolean.
            string Json = "{\"IsSuccess\":true}";
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
    }
}
