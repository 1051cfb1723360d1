/*
 * Exposes Helpers.LieBaoPCHelper to Lua through ToLua. Register binds each Lua name to a static
 * callback that checks the argument count and types, forwards to the helper's static method and
 * returns the number of values pushed. Only New and the Insance getter push anything; the others
 * return 0. Exceptions are converted into Lua errors.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_LieBaoPCHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LieBaoPCHelper), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_LieBaoPCHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter leaves Insance readable but not assignable from Lua.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// New accepts exactly zero arguments; any other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_LieBaoPCHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.LieBaoPCHelper obj = new Helpers.LieBaoPCHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.LieBaoPCHelper.New");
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
			Helpers.LieBaoPCHelper.Init(arg0);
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
			// Both arguments must be strings; a count other than 2 is rejected before either is
			// read.
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			Helpers.LieBaoPCHelper.ExecCmd(arg0, arg1);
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
			// The Lua function in slot 1 is wrapped as an Action of two strings for the helper to
			// invoke later.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.LieBaoPCHelper.SetCallbacks(arg0);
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
			ToLua.PushObject(L, Helpers.LieBaoPCHelper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
