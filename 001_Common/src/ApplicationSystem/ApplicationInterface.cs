namespace ApplicationSystem
{
    public interface IAppliactionStateEvent
    {
        void OnApplicationStateChange(eApplicationState oldState, eApplicationState newState);
    }

    /// <summary>
    /// States are numbered 0 to 6 in the order listed, from install through quitting.
    /// </summary>
    public enum eApplicationState
    {
        eNone = 0,
        eInstall = 1,
        eUpdate = 2,
        eLoading = 3,
        eLogin = 4,
        eGame = 5,
        eQuiting = 6
    }

    public enum PlatformPackageType
    {
        None = 0,
        /// <summary>
        /// Jumps to 100, leaving 1 to 99 unused.
        /// </summary>
        WeiXin = 100,
    }
}
