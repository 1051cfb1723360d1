/*
 * Exposes Helpers.QQHelper to Lua through ToLua. Register binds Lua names to the callbacks below,
 * which check argument counts and types, forward to the helper and push any result. Start is the
 * only instance method and takes the object as its first argument; the others are static. ExecCmd
 * and ExecuteReflection each hand a string back to Lua, so those two callbacks return 1 instead of
 * 0.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_QQHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(QQHelper), typeof(System.Object), null);
		L.RegFunction("Start", Start);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("ExecuteReflection", ExecuteReflection);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_QQHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Only a getter is registered, so Lua can read Insance but not assign it.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// New accepts no arguments; any argument raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_QQHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.QQHelper obj = new Helpers.QQHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.QQHelper.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			// The one argument is the instance, so Lua calls helper:Start(); CheckObject rejects
			// anything that is not a QQHelper.
			ToLua.CheckArgsCount(L, 1);
			Helpers.QQHelper obj = (Helpers.QQHelper)ToLua.CheckObject<Helpers.QQHelper>(L, 1);
			obj.Start();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.QQHelper.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecCmd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			// The string result is pushed as the single Lua return value.
			string o = Helpers.QQHelper.ExecCmd(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteReflection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			// Takes two strings like ExecCmd and likewise returns the helper's string result to
			// Lua as one value.
			string o = Helpers.QQHelper.ExecuteReflection(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCallbacks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckDelegate turns the Lua function in slot 1 into an Action of two strings that
			// the helper can invoke later.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.QQHelper.SetCallbacks(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Insance(IntPtr L)
	{
		try
		{
			// Static getter: nothing is read from the stack and the current Insance value is
			// pushed.
			ToLua.PushObject(L, Helpers.QQHelper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
