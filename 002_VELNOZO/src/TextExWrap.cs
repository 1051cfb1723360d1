/*
 * Exposes TextEx to Lua, registered with UnityEngine.UI.Text as its base. It provides a SetGray
 * method, the equality and string metamethods, and direct read-write access to the _gray and
 * _grayMat fields. Each callback reads its arguments from the Lua stack, converts them, and
 * returns the number of results it pushed: 1 for getters and equality, 0 for SetGray and setters.
 */
using System;
using LuaInterface;

public class TextExWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TextEx), typeof(UnityEngine.UI.Text));
		L.RegFunction("SetGray", new LuaCSFunction(SetGray));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("_gray", new LuaCSFunction(get__gray), new LuaCSFunction(set__gray));
		L.RegVar("_grayMat", new LuaCSFunction(get__grayMat), new LuaCSFunction(set__grayMat));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Unlike the field accessors, SetGray checks both the argument count and the type of
			// slot 1, so a call with a receiver that is not a TextEx fails before SetGray runs.
			// The colon syntax text:SetGray(true) supplies that receiver.
			TextEx obj = (TextEx)ToLua.CheckObject<TextEx>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetGray(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__gray(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((TextEx)o)._gray;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _gray on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__grayMat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Material ret = ((TextEx)o)._grayMat;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _grayMat on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__gray(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TextEx obj = (TextEx)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Writing _gray from Lua only sets the field; it does not call SetGray.
			obj._gray = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _gray on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__grayMat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TextEx obj = (TextEx)o;
			// CheckObject validates slot 2 as a Material before the field is replaced.
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj._grayMat = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _grayMat on a nil value");
		}
	}
}
