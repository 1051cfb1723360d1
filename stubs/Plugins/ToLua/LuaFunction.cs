// Stand-in for ToLua's LuaFunction: calls a Lua function from C# in protected mode (a Lua error becomes a LuaException).
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public partial class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> oldTops = new Stack<int>();
        int argCount;
        int resultPos;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        protected override void OnRelease()
        {
            luaState.ReleaseFunction(this);
        }

        /// <summary>Pushes the error handler and the function; returns the stack top from before them.</summary>
        public int BeginPCall()
        {
            // Returns the old top, unlike ToLua's BeginPCall, which returns nothing. It also does
            // not check for a released function, where ToLua throws a LuaException.
            int top = LuaDLL.lua_gettop(L);
            oldTops.Push(top);
            luaState.PushTraceback();
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
            argCount = 0;
            resultPos = top + 2;
            return top;
        }

        public void PCall()
        {
            int errPos = oldTops.Peek() + 1;
            int n = argCount;
            argCount = 0;
            if (LuaDLL.lua_pcall(L, n, LuaDLL.LUA_MULTRET, errPos) != 0)
            {
                string err = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_settop(L, oldTops.Pop());
                throw new LuaException(err);
            }
        }

        public void EndPCall()
        {
            if (oldTops.Count > 0) LuaDLL.lua_settop(L, oldTops.Pop());
            argCount = 0;
        }

        public void PushOne() { ++argCount; }
        public void Push(object o) { ToLua.Push(L, o); ++argCount; }
        public void Push(LuaBaseRef r) { ToLua.Push(L, r); ++argCount; }
        public void Push(string s) { LuaDLL.lua_pushstring(L, s); ++argCount; }
        public void Push(double d) { LuaDLL.lua_pushnumber(L, d); ++argCount; }
        public void Push(float d) { LuaDLL.lua_pushnumber(L, d); ++argCount; }
        public void Push(int n) { LuaDLL.lua_pushinteger(L, n); ++argCount; }
        public void Push(uint n) { LuaDLL.lua_pushinteger(L, n); ++argCount; }
        public void Push(long n) { LuaDLL.lua_pushinteger(L, n); ++argCount; }
        public void Push(ulong n) { LuaDLL.tolua_pushuint64(L, n); ++argCount; }
        public void Push(bool b) { LuaDLL.lua_pushboolean(L, b); ++argCount; }
        public void Push(byte[] b) { LuaDLL.lua_pushbytes(L, b); ++argCount; }
        public void PushObject(object o) { ToLua.PushObject(L, o); ++argCount; }
        public void PushGeneric<T>(T o) { StackTraits<T>.Push(L, o); ++argCount; }

        /// <summary>
        /// resultPos and argCount are not saved with the old top, so a nested call through this
        /// same function leaves them moved. ToLua saves its stack position in BeginPCall and
        /// restores it in EndPCall.
        /// </summary>
        public T CheckValue<T>() { return StackTraits<T>.Check(L, resultPos++); }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            PushGeneric(arg1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7, T8>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8); PushGeneric(arg9);
            PCall();
            EndPCall();
        }

        public R1 Invoke<R1>()
        {
            BeginPCall();
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, R1>(T1 arg1)
        {
            BeginPCall();
            PushGeneric(arg1);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, R1>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, R1>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, T5, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, T5, T6, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, T5, T6, T7, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, T5, T6, T7, T8, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public R1 Invoke<T1, T2, T3, T4, T5, T6, T7, T8, T9, R1>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            BeginPCall();
            PushGeneric(arg1); PushGeneric(arg2); PushGeneric(arg3); PushGeneric(arg4); PushGeneric(arg5); PushGeneric(arg6); PushGeneric(arg7); PushGeneric(arg8); PushGeneric(arg9);
            PCall();
            R1 ret1 = CheckValue<R1>();
            EndPCall();
            return ret1;
        }

        public override string ToString() { return "function:" + (name ?? reference.ToString()); }
    }
}
