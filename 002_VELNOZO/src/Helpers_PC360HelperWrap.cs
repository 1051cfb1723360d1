/*
 * Exposes Helpers.PC360Helper to Lua through ToLua. Register ties Lua names to static callbacks
 * that validate the Lua arguments, forward them to the helper's static methods and return the
 * number of results pushed. Only New and the Insance getter leave a value on the stack. A C#
 * exception inside a callback becomes a Lua error.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_PC360HelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PC360Helper), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_PC360Helper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Insance gets a getter only, so Lua can read it but not assign it.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// New takes no arguments; passing any raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_PC360Helper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.PC360Helper obj = new Helpers.PC360Helper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.PC360Helper.New");
			}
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
			Helpers.PC360Helper.Init(arg0);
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
			// Exactly two string arguments are required; anything else fails before the call.
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			Helpers.PC360Helper.ExecCmd(arg0, arg1);
			return 0;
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
			// The Lua function in slot 1 becomes an Action of two strings kept by the helper for
			// later calls.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.PC360Helper.SetCallbacks(arg0);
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
			ToLua.PushObject(L, Helpers.PC360Helper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
