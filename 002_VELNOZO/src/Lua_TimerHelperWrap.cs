/*
 * Exposes the static API of Lua.TimerHelper to Lua, with Lua.TimerManagerBase registered as its
 * base class. No function takes a receiver, so arguments start at stack index 1 and the calls are
 * made as TimerHelper.StartTimer(...) rather than with a colon. StartTimer returns a uint as a Lua
 * number, and the stop, pause and query calls take a uint read back the same way. Like the other
 * wrappers, each function checks its exact argument count and turns any exception into a Lua
 * error.
 */
using System;
using LuaInterface;

public class Lua_TimerHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::Lua.TimerHelper), typeof(global::Lua.TimerManagerBase), null);
		L.RegFunction("StartTimer", new LuaCSFunction(StartTimer));
		L.RegFunction("StopTimer", new LuaCSFunction(StopTimer));
		L.RegFunction("PauseTimer", new LuaCSFunction(PauseTimer));
		L.RegFunction("IsPause", new LuaCSFunction(IsPause));
		L.RegFunction("IsDead", new LuaCSFunction(IsDead));
		L.RegFunction("GetRunningID", new LuaCSFunction(GetRunningID));
		L.RegFunction("StopAllTimer", new LuaCSFunction(StopAllTimer));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartTimer(IntPtr L)
	{
		try
		{
			// All five arguments are required, so leaving out the trailing boolean or function
			// raises an error.
			ToLua.CheckArgsCount(L, 5);
			int o = (int)LuaDLL.luaL_checknumber(L, 1);
			float a = (float)LuaDLL.luaL_checknumber(L, 2);
			// The first and third numbers are truncated to int and the second is narrowed to
			// float; for example, 3.7 given first becomes 3.
			int b = (int)LuaDLL.luaL_checknumber(L, 3);
			bool c = LuaDLL.luaL_checkboolean(L, 4);
			LuaFunction d = ToLua.CheckLuaFunction(L, 5);
            uint rc = global::Lua.TimerHelper.StartTimer(o, a, b, c, d);
            // A Lua number is a double, so every uint value is stored exactly and can be passed
            // back to StopTimer or the queries unchanged.
            LuaDLL.lua_pushnumber(L, rc);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The double is cast to UInt32, so fractional input is truncated; for example, 7.9
			// becomes 7.
			UInt32 a = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			global::Lua.TimerHelper.StopTimer(a);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UInt32 a = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			bool b = LuaDLL.luaL_checkboolean(L, 2);
			global::Lua.TimerHelper.PauseTimer(a, b);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UInt32 a = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			bool o = global::Lua.TimerHelper.IsPause(a);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsDead(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UInt32 a = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			bool o = global::Lua.TimerHelper.IsDead(a);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRunningID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UInt32[] o = global::Lua.TimerHelper.GetRunningID();
			// The array is pushed as a single value, so the function returns 1 even when the array
			// is empty.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAllTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			global::Lua.TimerHelper.StopAllTimer();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Each operand is cast to UnityEngine.Object, so comparing against a value of any
			// other type throws InvalidCastException, which becomes a Lua error.
			UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
