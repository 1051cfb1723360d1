/*
 * Picks TCP or WebSocket transport, and for WebSocket secure (0) or non-secure (1).
 */
using UnityEngine;

namespace NetWorkUnit
{
    public enum ENetProtocolType
    {
        TCP,
        WebSocket,
    }

    public enum EWebSocketConnectType
    {
        Secure = 0,
        NoSecure = 1,
    }
}
