/*
 * Exposes the GameInvokeInterface singleton to Lua through tolua. Register declares the class with
 * SharedSingletonBehaviour as its Lua base and binds SetTable plus the __eq and __tostring
 * metamethods. Each callback reads its arguments from the Lua stack and returns how many values it
 * pushed. Any C# exception is turned into a Lua error.
 */
using System;
using LuaInterface;

public class Framework_GameInvokeInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.GameInvokeInterface), typeof(Common.SharedSingletonBehaviour<Framework.GameInvokeInterface>));
		L.RegFunction("SetTable", new LuaCSFunction(Framework_GameInvokeInterfaceWrap.SetTable));
		L.RegFunction("__eq", new LuaCSFunction(Framework_GameInvokeInterfaceWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method in AOT builds. Slot 1 is the
	/// instance, so Lua calls it as obj:SetTable(s) with exactly two stack values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.GameInvokeInterface gameInvokeInterface = (Framework.GameInvokeInterface)ToLua.CheckObject<Framework.GameInvokeInterface>(L, 1);
			string argS = ToLua.CheckString(L, 2);
			gameInvokeInterface.SetTable(argS);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object argX = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object argY = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as null, so two destroyed objects
			// compare equal.
			bool b = argX == argY;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
