/*
 * Unity component that calls one main-state Lua function, named in the Inspector, optionally with
 * a boolean argument.
 */
using UnityEngine;

namespace Lua
{
    public class CallLuaFunctionMonoBehavior : MonoBehaviour
    {
        public string functionName;

        public void CallLuaFunction()
        {
            LuaClient.GetMainState().Call(functionName, true);
        }

        public void CallLuaFunction(bool flag)
        {
            LuaClient.GetMainState().Call(functionName, flag, true);
        }
    }
}
