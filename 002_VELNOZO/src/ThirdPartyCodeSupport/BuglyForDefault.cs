/*
 * No-op Bugly backend that TencentBugly picks on platforms other than Android and iOS, so callers
 * can invoke every IBugly member without platform checks.
 */
using UnityEngine;

namespace ThirdPartyCodeSupport
{
    public class BuglyForDefault : BuglyAbstractClass , IBugly
    {
        public void InitApp(int version)
        {

        }
        public void SetChannel(string channel) { }

        public void SetUserID(string userID)
        {
        }
        public void SetScene(int scene)
        {
        }
        public void SetAppVersion(string appVersion) { }
        public void SetPackage(string package) { }

        public override void Init(string input)
        {
            
        }

        #region debug 测试接口
        public void ANRCrash()
        {
        }
        public void JavaCrash()
        {
        }
        public void NativeCrash()
        {
        }
        #endregion

    }
}
