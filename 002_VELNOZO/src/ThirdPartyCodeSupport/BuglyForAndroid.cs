/*
 * Android Bugly backend in which InitApp does all the setup, reading debug mode and the app id
 * from AppDataModel config, while Init(string) does nothing. Afterwards only the user id and scene
 * are forwarded. NativeCrash calls the native Boom entry point in MyC for testing.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace ThirdPartyCodeSupport
{
    public class BuglyForAndroid : BuglyAbstractClass , IBugly
    {
        private static AndroidJavaClass _jc;
        private string BuglyAppID = "YOUR_BUGLY_APP_ID";
        [DllImport("MyC", EntryPoint = "Boom")]
        private static extern int Boom();

        public override void Init(string input)
        {
        }

        public void InitApp(int version)
        {
            BuglyAgent.ConfigDebugMode(global::AppDataModel.AppConfig_GetBool("debugBugly", false));

            Debug.Log(global::CSTRING.GET_CN(198));

            // Version 15 becomes "1.15" and is reported with the API434 label, built from the same
            // literal SIMApplication stores as API_LEVEL_NUM.
            string appVersion = string.Format("1.{0}", version);
            BuglyAgent.ConfigDefault(string.Format("API{0}", 434), appVersion, null, 0);

            string appId = global::AppDataModel.AppConfig_GetString("buglyappid", this.BuglyAppID);
            // A configured buglyappid overrides the field. An empty result skips InitWithAppId,
            // but the exception handler is still enabled.
            if (!string.IsNullOrEmpty(appId))
            {
                BuglyAgent.InitWithAppId(appId);
            }
            BuglyAgent.EnableExceptionHandler();
        }
        public void SetChannel(string channel) { }

        public void SetUserID(string userID)
        {
            BuglyAgent.SetUserId(userID);
        }
        public void SetScene(int scene)
        {
            BuglyAgent.SetScene(scene);
        }
        public void SetAppVersion(string appVersion) { }
        public void SetPackage(string package) { }


        #region debug 测试接口
        public void ANRCrash()
        {
        }
        public void JavaCrash()
        {
        }
        public void NativeCrash()
        {
            Boom();
        }
        #endregion

    }
}
