using MessageSystem;

namespace Game
{
    /// <summary>
    /// Game events sent through MsgDispatcher as GlobalEventType values.
    /// </summary>
    public enum GameEvent
    {
        NET_PING = GlobalEventType.EVT_PING_CHANGE,
    }
}
