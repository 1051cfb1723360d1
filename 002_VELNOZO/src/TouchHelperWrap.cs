/*
 * Exposes the static TouchHelper class to Lua as a module named TouchHelper. InitTouchMode is
 * callable with no arguments, and the useRealTouch flag is readable and writable; no instance is
 * involved.
 */
using System;
using LuaInterface;

public class TouchHelperWrap {
	public static void Register(LuaState L) {
		L.BeginStaticLibs("TouchHelper");
		L.RegFunction("InitTouchMode", InitTouchMode);
		L.RegVar("useRealTouch", get_useRealTouch, set_useRealTouch);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTouchMode(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			TouchHelper.InitTouchMode();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useRealTouch(IntPtr L) {
		try {
			LuaDLL.lua_pushboolean(L, TouchHelper.useRealTouch);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useRealTouch(IntPtr L) {
		try {
			// The value is read from slot 2 because the setter receives the module table in slot
			// 1.
			TouchHelper.useRealTouch = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
