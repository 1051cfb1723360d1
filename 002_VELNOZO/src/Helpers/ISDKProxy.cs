/*
 * Interface requiring an Update method and a Lua application-quit call hook.
 */
using Helpers;
using UnityEngine;

namespace Helpers
{
    public interface ISDKProxy
    {
        void Update();
        void CallLuaApplicationQuit();
    }
}
