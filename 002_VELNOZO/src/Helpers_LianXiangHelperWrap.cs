/*
 * Exposes Helpers.LianXiangHelper to Lua through ToLua. Register maps Lua names onto the static
 * callbacks below. Each checks its argument count and types, forwards to the static method of the
 * same name and returns how many values it left on the stack, which is 0 for every call except New
 * and the Insance getter. A C# exception in any callback is raised as a Lua error.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_LianXiangHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LianXiangHelper), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("ExecCmd", ExecCmd);
		L.RegFunction("SetCallbacks", SetCallbacks);
		L.RegFunction("New", _CreateHelpers_LianXiangHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is registered, so Lua can only read Insance.
		L.RegVar("Insance", get_Insance, null);
		L.EndClass();
	}

	/// <summary>
	/// Any argument passed to New makes it raise a Lua error instead of building an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_LianXiangHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.LianXiangHelper obj = new Helpers.LianXiangHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.LianXiangHelper.New");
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
			Helpers.LianXiangHelper.Init(arg0);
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
			Helpers.LianXiangHelper.ExecCmd(arg0, arg1);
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
			// CheckDelegate turns the Lua function in slot 1 into an Action taking two strings, so
			// the helper can later call back into Lua.
			System.Action<System.String,System.String> arg0 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 1);
			Helpers.LianXiangHelper.SetCallbacks(arg0);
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
			// Static getter: nothing is read from the stack, the current Insance value is pushed.
			ToLua.PushObject(L, Helpers.LianXiangHelper.Insance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
