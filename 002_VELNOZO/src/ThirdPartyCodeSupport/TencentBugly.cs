/*
 * Selects one Bugly backend per platform and exposes it as TencentBugly.Instance. The static
 * constructor runs on first use of TencentBugly and creates BuglyForAndroid (then calls its Init
 * with ApplicationDefines.androidTencentBugly), BuglyForIOS or BuglyForDefault. Each instance
 * method of TencentBugly forwards to the stored backend, while SIMApplication calls through the
 * static field directly.
 */
using UnityEngine;
namespace ThirdPartyCodeSupport
{
    public abstract class BuglyAbstractClass
    {
        public abstract void Init(string input);
    }

    public class TencentBugly : IBugly
    {

        /// <summary>
        /// Every forwarding method below reads this field at call time, so whatever it holds then
        /// receives the call.
        /// </summary>
        public static IBugly Instance;

        static TencentBugly()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Init is declared on BuglyAbstractClass, so the IBugly field is cast to reach it;
                // only the Android backend gets this call.
                Instance = new BuglyForAndroid();
                (Instance as BuglyAbstractClass).Init(ApplicationSystem.ApplicationDefines.androidTencentBugly);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                Instance = new BuglyForIOS();
            }
            else
            {
                Instance = new BuglyForDefault();
            }
        }

        public void InitApp(int version)
        {
            Instance.InitApp(version);
        }
        public void SetChannel(string channel) 
        {
            Instance.SetChannel(channel);
        }
        public void SetUserID(string userID)        
        {
            Instance.SetUserID(userID);
        }
        public void SetScene(int sceneID)    
        {
            Instance.SetScene(sceneID);
        }
        public void SetAppVersion(string appVersion)    
        { 
            Instance.SetAppVersion(appVersion);
        }
        public void SetPackage(string package)     
        { 
            Instance.SetPackage(package);
        }

        #region debug 测试接口
        /// <summary>
        /// ANR闪退
        /// </summary>
        public void ANRCrash()
        {
            Instance.ANRCrash();
        }
        /// <summary>
        /// java 层闪退
        /// </summary>
        public void JavaCrash()
        {
            Instance.JavaCrash();
        }
        /// <summary>
        /// Native层闪退
        /// </summary>
        public void NativeCrash()
        {
            Instance.NativeCrash(); 
        }
        #endregion
    }
}
