/*
 * Connection stages numbered 0 to 6 upward, with NS_CLOSE set apart as -1.
 */
namespace NetWorkUnit
{
    public enum NetStatus
    {
        NS_NONE = 0,
        NS_CONNECT = 1,
        NS_ENCRYREQ = 2,
        NS_ENCRYACK = 3,
        NS_COMMU = 4,
        NS_LOGIN = 5,
        NS_LOGIN_SERVER_READY = 6,
        NS_CLOSE = -1
    }
}
