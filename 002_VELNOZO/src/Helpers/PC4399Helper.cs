/*
 * Binds PC4399Manager to Lua in both directions. Init makes PC4399Manager report its events
 * through OnOtherEvent, and SetCallbacks stores the Lua delegate that OnOtherEvent,
 * onInputFieldEndEditCallBack, payCallback and CallLuaApplicationQuit invoke. Lua calls ExecCmd
 * with a command name and a JSON string. ExecCmd either stores the string, passes it on to the
 * manager, or parses it with LitJson and calls a manager method with the extracted fields. Init
 * and SetCallbacks should both run before any event, or events are dropped by the null-conditional
 * invoke.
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
using LitJson;
namespace Helpers
{
    public class PC4399Helper : ISDKProxy
    {
        private System.Action<string, string> luaCallback;
        private string quitting;

        private static PC4399Helper _instance;
        /// <summary>
        /// Created on first read. The static entry points reach the delegate and the private
        /// parsing methods through this one instance.
        /// </summary>
        public static PC4399Helper Insance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PC4399Helper();
                }
                return _instance;
            }
        }
        public static void Init(string inDebugStr)
        {
            // Reads PC4399Manager.Instance before assigning otherCallback, so the manager
            // singleton is accessed first.
            var instance = PC4399Manager.Instance;
            PC4399Manager.otherCallback = OnOtherEvent;
        }
        public void Update()
        {

        }

        private static void OnOtherEvent(string arg1,string arg2)
        {
            Debug.Log("OnOtherEvent"+arg1);
            Insance.luaCallback?.Invoke(arg1, arg2);
        }

        private static void loginCallback()
        {

        }
        private static void onInputFieldEndEditCallBack(string str)
        {
            // Forwards the manager's result string as is under onreMsgSecCheck, without the
            // jsonStr wrapper that payCallback builds.
            Insance.luaCallback?.Invoke("onreMsgSecCheck", str);
            Debug.Log("onInputFieldEndEditCallBack:" + str);
        }

        public static void ExecCmd(string funcName, string jsonStr)
        {
            Debug.Log("ExecCmd：" + funcName);
            // Unknown names fall to the default branch and do nothing, and reqLogout is matched
            // but does nothing as well. Matching is exact and case-sensitive.
            switch (funcName)
            {
                case "reqLogin":
                    PC4399Manager.Instance.onLogin();
                    break;
                case "reqLogout":
                    break;
                case "MsgSecCheck":
                    PC4399Manager.Instance.InputFieldEndEdit(jsonStr, onInputFieldEndEditCallBack);
                    break;
                case "Pay":
                    Insance.reqPay(jsonStr);
                    break;
                case "setQuitState":
                    // Stores jsonStr unparsed; any string, including an empty one, is accepted.
                    ApplicationSystem.ApplicationStateController.quitState = jsonStr;
                    break;
                case "PortCreateCharacter":
                    Insance.CreateCharacter(jsonStr);
                    break;
                case "PortEnterGame":
                    Insance.PortEnterGame(jsonStr);
                    break;
                case "PortRoleUpLv":
                    Insance.PortRoleUpLv(jsonStr);
                    break;
                default:
                    break;
            }
        }
        private void PortRoleUpLv(string str) {
            Debug.Log("PortRoleUpLv：");
            // Every key below must exist, because a missing property makes the LitJson indexer
            // throw. Values are turned into text with ToString, so a json_level of 12 becomes
            // "12".
            JsonData dtMain = JsonMapper.ToObject(str);
            string json_roleid = dtMain["json_roleid"].ToString();
            string json_rolename = dtMain["json_rolename"].ToString();
            string json_sid = dtMain["json_sid"].ToString();
            string json_sname = dtMain["json_sname"].ToString();
            string adid = dtMain["adid"].ToString();
            string json_level = dtMain["json_level"].ToString();
            string versioncode = dtMain["versioncode"].ToString();
            string promotion_id = dtMain["promotion_id"].ToString();
            // The manager gets json_level before promotion_id and versioncode, an order that
            // differs from the order in which they are read above.
            PC4399Manager.Instance.RoleUpLv(json_roleid, json_rolename, json_sid, json_sname, json_level, promotion_id, versioncode);
        }
        private void PortEnterGame(string str) {
            Debug.Log("PortEnterGame：");
            // Needs the same role fields as PortRoleUpLv plus json_time, and throws if any of them
            // is missing.
            JsonData dtMain = JsonMapper.ToObject(str);
            string json_roleid = dtMain["json_roleid"].ToString();
            string json_rolename = dtMain["json_rolename"].ToString();
            string json_sid = dtMain["json_sid"].ToString();
            string json_sname = dtMain["json_sname"].ToString();
            string adid = dtMain["adid"].ToString();
            string json_level = dtMain["json_level"].ToString();
            string versioncode = dtMain["versioncode"].ToString();
            string json_time = dtMain["json_time"].ToString();
            // json_time is passed ahead of json_level and versioncode.
            PC4399Manager.Instance.EnterGame(json_roleid, json_rolename, json_sid, json_sname, json_time, json_level, versioncode);
        }
        private void CreateCharacter(string str) {
            Debug.Log("CreateCharacter：");
            // Parses the role fields needed to report a new character; any missing key throws
            // before the manager is called.
            JsonData dtMain = JsonMapper.ToObject(str);
            string json_roleid = dtMain["json_roleid"].ToString();
            string json_rolename = dtMain["json_rolename"].ToString();
            string json_sid = dtMain["json_sid"].ToString();
            string json_sname = dtMain["json_sname"].ToString();
            string adid = dtMain["adid"].ToString();
            string json_level = dtMain["json_level"].ToString();
            string versioncode = dtMain["versioncode"].ToString();
            PC4399Manager.Instance.CreateCharacter(json_roleid, json_rolename, json_sid, json_sname, json_level, versioncode);
        }
        private static void payCallback()
        {
            Debug.Log("payCallback: 收到回调");
            // The doubled braces collapse to single ones, giving {"jsonStr":{"result":"true"}}.
            var str = String.Format("{{\"jsonStr\":{{\"result\":\"true\"}}}}");
            OnOtherEvent("onPay", str);
        }
        void reqPay(string str)
        {
            Debug.Log("ExecCmd1：" + str);
            //=============订单参数==============
            JsonData dtMain = JsonMapper.ToObject(str);
            // Seventeen keys are read, and each must be present or the LitJson indexer throws, so
            // no order is created. Sixteen of them are passed to CreateOrder, and adid is not
            // among them.
            string json_shop_id = dtMain["json_shop_id"].ToString();
            string data = dtMain["data"].ToString();
            string json_roleid = dtMain["json_roleid"].ToString();
            string json_test = dtMain["json_test"].ToString();
            string json_sid = dtMain["json_sid"].ToString();
            string json_url = dtMain["json_url"].ToString();
            string adid = dtMain["adid"].ToString();

            string json_shop_name = dtMain["json_shop_name"].ToString();
            string json_attach = dtMain["json_attach"].ToString();
            string json_level = dtMain["json_level"].ToString();
            string lang = dtMain["lang"].ToString();
            string json_viplevel = dtMain["json_viplevel"].ToString();
            string json_shop_desc = dtMain["json_shop_desc"].ToString();
            string json_rolename = dtMain["json_rolename"].ToString();
            string product_type = dtMain["product_type"].ToString();
            string json_rmb = dtMain["json_rmb"].ToString();
            string json_sname = dtMain["json_sname"].ToString();
            Debug.Log("ExecCmd2：" + json_shop_id);
            // Argument order matches the read order above, with adid left out.
            PC4399Manager.Instance.CreateOrder(json_shop_id, data, json_roleid, json_test, json_sid, json_url, json_shop_name, json_attach, json_level, lang, json_viplevel, json_shop_desc, json_rolename, product_type, json_rmb, json_sname);
        }
        public static void SetCallbacks(Action<string, string> luaCallback)
        {
            Insance.luaCallback = luaCallback;
        }

        public void CallLuaApplicationQuit()
        {
            // Sends {"IsSuccess":true}, a JSON boolean, as OnApplicationQuit.
            string Json = "{\"IsSuccess\":true}";
            Insance.luaCallback?.Invoke("OnApplicationQuit", Json);
        }
    }
}
