/*
 * Lists application lifecycle events; Max takes 5, the count of preceding members.
 */
using UnityEngine;

namespace GameState
{
    public enum LuaAppEvent
    {
        onQuitApplication, //没用，双击退出时unity的事件有问题
        onAppPause,
        onAppResume,
        onAppStart,
        onEvent,
        Max
    }
}
