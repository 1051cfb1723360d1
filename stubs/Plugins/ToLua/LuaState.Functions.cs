// Stand-in for ToLua's function references: one reference (and one LuaFunction) per Lua function, as ToLua's
// toluaL_ref gives, so a delegate made twice from the same Lua function is found again and can be removed.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public partial class LuaState
    {
        int funcRefMapRef = -1;
        readonly Dictionary<int, WeakReference<LuaFunction>> funcCache = new Dictionary<int, WeakReference<LuaFunction>>();

        internal void PushTraceback()
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, traceRef);
        }

        void PushFuncRefMap(IntPtr ptr)
        {
            if (funcRefMapRef < 0)
            {
                LuaDLL.lua_newtable(L);
                funcRefMapRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            }
            LuaDLL.lua_rawgeti(ptr, LuaDLL.LUA_REGISTRYINDEX, funcRefMapRef);
        }

        /// <summary>The LuaFunction for the Lua function at pos of thread ptr (the same object while it lives).</summary>
        internal LuaFunction ToLuaFunction(IntPtr ptr, int pos)
        {
            pos = LuaDLL.lua_absindex(ptr, pos);
            PushFuncRefMap(ptr);
            LuaDLL.lua_pushvalue(ptr, pos);
            LuaDLL.lua_rawget(ptr, -2);
            int r = LuaDLL.lua_isinteger(ptr, -1) != 0 ? (int)LuaDLL.lua_tointeger(ptr, -1) : -1;
            LuaDLL.lua_pop(ptr, 1);
            WeakReference<LuaFunction> w;
            LuaFunction func;
            if (r > 0 && funcCache.TryGetValue(r, out w) && w.TryGetTarget(out func) && func.IsAlive)
            {
                LuaDLL.lua_pop(ptr, 1);
                func.AddRef();
                return func;
            }
            LuaDLL.lua_pushvalue(ptr, pos);
            r = LuaDLL.luaL_ref(ptr, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_pushvalue(ptr, pos);
            LuaDLL.lua_pushinteger(ptr, r);
            LuaDLL.lua_rawset(ptr, -3);
            LuaDLL.lua_pop(ptr, 1);
            func = new LuaFunction(r, this);
            funcCache[r] = new WeakReference<LuaFunction>(func);
            return func;
        }

        /// <summary>Forgets the function's entry in the reference map (if it is still this reference's).</summary>
        internal void ReleaseFunction(LuaFunction func)
        {
            ForgetFunctionRef(func.GetReference());
        }

        void ForgetFunctionRef(int r)
        {
            if (L == IntPtr.Zero || funcRefMapRef < 0) return;
            funcCache.Remove(r);
            PushFuncRefMap(L);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, r);
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_rawget(L, -3);
            if (LuaDLL.lua_isinteger(L, -1) != 0 && LuaDLL.lua_tointeger(L, -1) == r)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushnil(L);
                LuaDLL.lua_rawset(L, -3);
                LuaDLL.lua_pop(L, 1);
            }
            else
            {
                LuaDLL.lua_pop(L, 3);
            }
        }
    }
}
