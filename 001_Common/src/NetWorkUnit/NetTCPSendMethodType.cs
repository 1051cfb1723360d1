/*
 * Four TCP send modes: sync or async, each direct or queued.
 */
namespace NetWorkUnit
{
    public enum NetTCPSendMethodType
    {
        Sync = 0,
        Async = 1,
        QueueSync = 2,
        QueueAsync = 3,
    }
}
