/*
 * Exposes Helpers.PC4399Helper to Lua through ToLua. Register binds each Lua name to a static
 * callback that checks the argument count and types, calls the helper's static member and returns
 * how many values it pushed. Init, ExecCmd and SetCallbacks return 0; New and the Insance getter
 * return 1. Exceptions are turned into Lua errors.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_PC4399HelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PC4399Helper), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_PC4399Helper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is given, so Insance is read-only on the Lua side.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// Only an argument-free call creates an instance; otherwise a Lua error names the constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_PC4399Helper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.PC4399Helper obj = new Helpers.PC4399Helper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.PC4399Helper.New");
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
			Helpers.PC4399Helper.Init(arg0);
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
			Helpers.PC4399Helper.ExecCmd(arg0, arg1);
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
			// The Lua function is wrapped as an Action of two strings for the helper to call back
			// with.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.PC4399Helper.SetCallbacks(arg0);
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
			// The getter reads nothing from the stack and pushes the current Insance value.
			ToLua.PushObject(L, Helpers.PC4399Helper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
