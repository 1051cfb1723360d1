/*
 * Registers Lua.TimerManagerBase for Lua as a subclass of MonoBehaviour, adding only __eq and
 * __tostring; the TimerHelper wrapper names it as its base.
 */
using System;
using LuaInterface;

public class Lua_TimerManagerBaseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::Lua.TimerManagerBase), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed
			// manager compares equal to nil.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
