/*
 * Exposes the static scene methods of Helpers.MapHelper to Lua as a library table named MapHelper,
 * with no constructor or instance support. Each callback validates the Lua arguments, forwards
 * them and returns 0, since none of the calls hand back a value. LoadScence chooses among its
 * overloads by how many arguments Lua passed. Exceptions come back to Lua as errors.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_MapHelperWrap
{
	public static void Register(LuaState L)
	{
		// A static library instead of a class, so scripts call MapHelper.LoadScence(...) directly.
		L.BeginStaticLibs("MapHelper");
		L.RegFunction("LoadScenceAndAddtion", LoadScenceAndAddtion);
		L.RegFunction("LoadScence", LoadScence);
		L.RegFunction("UnLoadScene", UnLoadScene);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScenceAndAddtion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			// The third argument must be a Lua boolean.
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
			Helpers.MapHelper.LoadScenceAndAddtion(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScence(IntPtr L)
	{
		try
		{
			// Dispatch is on count alone: 2 to 5 arguments pick the overload with that many
			// parameters, e.g. LoadScence(a, b, true) reaches the three-argument one, while 0, 1
			// or more than 5 raise an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				Helpers.MapHelper.LoadScence(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				Helpers.MapHelper.LoadScence(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				// The Lua number is cast to int, truncating toward zero, so 2.7 becomes 2.
				System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				Helpers.MapHelper.LoadScence(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				Helpers.MapHelper.LoadScence(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.MapHelper.LoadScence");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.MapHelper.UnLoadScene(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
