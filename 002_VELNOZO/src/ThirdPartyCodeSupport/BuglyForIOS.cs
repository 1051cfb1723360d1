/*
 * iOS Bugly backend that does its setup in the constructor; InitApp is empty, so the version
 * passed to InitApp never reaches Bugly here. The constructor reads the app id and channel from
 * config, auto-reports errors and enables the exception handler. SetAppVersion later sends that
 * stored channel with the version through ConfigDefault.
 */
using UnityEngine;

namespace ThirdPartyCodeSupport
{
    public class BuglyForIOS : BuglyAbstractClass, IBugly
    {
        private string BuglyAppID = "YOUR_BUGLY_APP_ID";
        private string channel;

        public BuglyForIOS()
        {
            // The openBugly check is repeated here because TencentBugly's static constructor
            // builds this object regardless of that setting. Returning early leaves channel null.
            if (!global::AppDataModel.AppConfig_GetBool("openBugly", true))
            {
                Debug.Log(global::CSTRING.GET_CN(197));
                return;
            }

            string appId = global::AppDataModel.AppConfig_GetString("buglyappid", this.BuglyAppID);
            if (!string.IsNullOrEmpty(appId))
            {
                BuglyAgent.InitWithAppId(appId);
            }
            channel = global::AppDataModel.AppConfig_GetString("buglychannel", null);
            BuglyAgent.ConfigAutoReportLogLevel(LogSeverity.LogError);
            BuglyAgent.EnableExceptionHandler();
        }
        public void InitApp(int version)
        {

        }
        public void SetChannel(string channel) { }

        public void SetUserID(string userID)
        {
            BuglyAgent.SetUserId(userID);
        }
        public void SetScene(int sceneId)
        {
            BuglyAgent.SetScene(sceneId);
        }
        public void SetAppVersion(string appVersion)
        {
            BuglyAgent.ConfigDefault(channel, appVersion, null, 0);
        }
        public void SetPackage(string package) { }

        public override void Init(string input)
        {
            
        }

        #region debug 测试接口
        public void ANRCrash() { }
        public void JavaCrash() { }
        public void NativeCrash() { }
        #endregion

    }
}
