/*
 * Exposes Helpers.NGAPCHelper to Lua through ToLua. Register links each Lua name to a static
 * callback that checks argument count and types, calls the helper's static method and returns how
 * many values it pushed. Init, ExecCmd and SetCallbacks push nothing; New and the Insance getter
 * push one object. Exceptions surface in Lua as errors.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_NGAPCHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NGAPCHelper), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_NGAPCHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// With no setter registered, Insance is read-only from Lua.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// Zero arguments build a new helper; any argument raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_NGAPCHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.NGAPCHelper obj = new Helpers.NGAPCHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.NGAPCHelper.New");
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
			Helpers.NGAPCHelper.Init(arg0);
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
			Helpers.NGAPCHelper.ExecCmd(arg0, arg1);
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
			// CheckDelegate converts the Lua function into an Action of two strings that the
			// helper can call later.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.NGAPCHelper.SetCallbacks(arg0);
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
			// Static read: the stack is not consulted and the current Insance is pushed.
			ToLua.PushObject(L, Helpers.NGAPCHelper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
