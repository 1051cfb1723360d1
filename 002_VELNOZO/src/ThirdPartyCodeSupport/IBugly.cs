using UnityEngine;

namespace ThirdPartyCodeSupport
{
    /// <summary>
    /// Bugly应用上下文方法
    /// </summary>
    public interface IBugly
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="version"></param>
        void InitApp(int version);

        /// <summary>
        /// 设置Bugly渠道
        /// </summary>
        /// <param name="channel"></param>
        void SetChannel(string channel);

        /// <summary>
        /// 设置当前用户id
        /// </summary>
        /// <param name="userID"></param>
        void SetUserID(string userID);

        /// <summary>
        /// 设置当前场景
        /// </summary>
        /// <param name="scene"></param>
        void SetScene(int scene);

        /// <summary>
        /// 设置APP版本号
        /// </summary>
        /// <param name="appVersion"></param>
        void SetAppVersion(string appVersion);

        /// <summary>
        /// 设置渠道
        /// </summary>
        /// <param name="package"></param>
        void SetPackage(string package);

        /// <summary>
        /// ANR Crash
        /// </summary>
        void ANRCrash();

        /// <summary>
        /// 主动上报Java Crash
        /// </summary>
        void JavaCrash();

        /// <summary>
        /// 主动上报原生 Crash
        /// </summary>
        void NativeCrash();
    }
}
