// Stand-in for ToLua's LuaCoroutine: script coroutines that wait on the engine. Inside a coroutine (coroutine.start(f)
// or coroutine.wrap), WaitForSeconds(t), WaitForFixedUpdate(), WaitForEndOfFrame() and Yield(x) suspend it and
// a coroutine of the MonoBehaviour resumes it.
using System;
using System.Collections;
using UnityEngine;

namespace LuaInterface
{
    public static partial class LuaCoroutine
    {
        const string Script = @"
local wait = ...
local function suspend(kind, arg)
    local co, main = coroutine.running()
    if main then error('not inside a coroutine', 3) end
    wait(co, kind, arg)
    return coroutine.yield()
end
function WaitForSeconds(t) return suspend(1, t) end
function WaitForFixedUpdate() return suspend(2) end
function WaitForEndOfFrame() return suspend(3) end
function Yield(o) return suspend(4, o) end
coroutine.start = function(f, ...)
    local co = coroutine.create(f)
    local ok, err = coroutine.resume(co, ...)
    if not ok then error(debug.traceback(co, err), 2) end
    return co
end
";
        static MonoBehaviour owner;

        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            owner = behaviour;
            LuaFunction chunk = state.LoadFunction(Script, "LuaCoroutine");
            chunk.BeginPCall();
            state.PushCSFunction(Wait);
            chunk.PushOne();
            chunk.PCall();
            chunk.EndPCall();
            chunk.Dispose();
        }

        static int Wait(IntPtr L)
        {
            LuaState state = LuaState.Get(L);
            LuaDLL.lua_pushvalue(L, 1);
            int co = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            int kind = (int)LuaDLL.luaL_checknumber(L, 2);
            object arg = kind == 1 ? (object)(float)LuaDLL.lua_tonumber(L, 3) : ToLua.ToObject(L, 3);
            owner.StartCoroutine(Resume(state, co, kind, arg));
            return 0;
        }

        static IEnumerator Resume(LuaState state, int co, int kind, object arg)
        {
            switch (kind)
            {
                case 1: yield return new WaitForSeconds((float)arg); break;
                case 2: yield return new WaitForFixedUpdate(); break;
                case 3: yield return new WaitForEndOfFrame(); break;
                default: yield return arg; break;
            }
            IntPtr L = state.L;
            if (L == IntPtr.Zero) yield break;
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, co);
            IntPtr thread = LuaDLL.lua_tothread(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, co);
            int nres;
            int status = LuaDLL.lua_resume(thread, L, 0, out nres);
            if (status > (int)LuaThreadStatus.LUA_YIELD)
            {
                Debugger.LogError(LuaDLL.lua_tostring(thread, -1));
            }
            LuaDLL.lua_settop(thread, 0);
        }
    }
}
