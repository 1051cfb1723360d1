/*
 * Exposes Helpers.IOSSDKHelper to Lua scripts through ToLua. Register builds a class table whose
 * entries each point at one static callback below. Every callback reads its arguments off the Lua
 * stack, calls the matching member, pushes any result and returns how many values it pushed.
 * ScreenSlashShow and ScreenSlashClose act on an instance passed as the first argument, while
 * SetSDKCallback and CallSDKFunc are static. Any C# exception is turned into a Lua error instead
 * of escaping into native code.
 */
using System;
using LuaInterface;
using Helpers;

public class Helpers_IOSSDKHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IOSSDKHelper), typeof(System.Object), null);
		L.RegFunction("ScreenSlashShow", ScreenSlashShow);
		L.RegFunction("ScreenSlashClose", ScreenSlashClose);
		L.RegFunction("SetSDKCallback", SetSDKCallback);
		L.RegFunction("CallSDKFunc", CallSDKFunc);
		L.RegFunction("New", _CreateHelpers_IOSSDKHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Lua reads and writes platformSDK like a field; both accessors take the instance from
		// stack slot 1.
		L.RegVar("platformSDK", get_platformSDK, set_platformSDK);
		L.EndClass();
	}

	/// <summary>
	/// Only a call with no arguments builds an object; New(x) raises a Lua error naming the
	/// constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHelpers_IOSSDKHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Helpers.IOSSDKHelper obj = new Helpers.IOSSDKHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Helpers.IOSSDKHelper.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenSlashShow(IntPtr L)
	{
		try
		{
			// The one expected argument is the instance itself, as in helper:ScreenSlashShow().
			ToLua.CheckArgsCount(L, 1);
			Helpers.IOSSDKHelper obj = (Helpers.IOSSDKHelper)ToLua.CheckObject<Helpers.IOSSDKHelper>(L, 1);
			obj.ScreenSlashShow();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenSlashClose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Helpers.IOSSDKHelper obj = (Helpers.IOSSDKHelper)ToLua.CheckObject<Helpers.IOSSDKHelper>(L, 1);
			obj.ScreenSlashClose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSDKCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			Helpers.IOSSDKHelper.SetSDKCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallSDKFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			// The int result is pushed as a Lua integer and becomes the single return value.
			int o = Helpers.IOSSDKHelper.CallSDKFunc(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platformSDK(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a nil or wrong-typed slot 1 fails at the cast or the
			// field read and lands in the catch with the nil-index message.
			o = ToLua.ToObject(L, 1);
			Helpers.IOSSDKHelper obj = (Helpers.IOSSDKHelper)o;
			System.String ret = obj.platformSDK;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformSDK on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platformSDK(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Helpers.IOSSDKHelper obj = (Helpers.IOSSDKHelper)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.platformSDK = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformSDK on a nil value");
		}
	}
}
