namespace ApplicationSystem
{
    public interface IAppliactionStateEvent
    {
        void OnApplicationStateChange(eApplicationState oldState, eApplicationState newState);
    }

    /// <summary>
    /// States are numbered in the order listed: 0 to 6 from install through quitting, then the
    /// start of the game entry (the update scene) and the states the script side asks for.
    /// </summary>
    public enum eApplicationState
    {
        eNone = 0,
        eInstall = 1,
        eUpdate = 2,
        eLoading = 3,
        eLogin = 4,
        eGame = 5,
        eQuiting = 6,
        eStartGameLogEntry = 7,
        ShowLogin = 8,
        EnterGameMode = 9,
        Quit = 10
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
