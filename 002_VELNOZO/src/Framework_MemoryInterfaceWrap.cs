/*
 * Publishes MemoryInterface to Lua as a static library of two functions. Each takes no arguments,
 * forwards to the matching static method of Framework.MemoryInterface and pushes nothing back.
 * Passing any argument, or a C# exception, becomes a Lua error.
 */
using System;
using LuaInterface;

public class Framework_MemoryInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("MemoryInterface");
		L.RegFunction("OnLowMemory", new LuaCSFunction(Framework_MemoryInterfaceWrap.OnLowMemory));
		L.RegFunction("ClearObjectPools", new LuaCSFunction(Framework_MemoryInterfaceWrap.ClearObjectPools));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLowMemory(IntPtr L)
	{
		int result;
		try
		{
			// Static library functions receive no self, so the stack must be empty.
			ToLua.CheckArgsCount(L, 0);
			Framework.MemoryInterface.OnLowMemory();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearObjectPools(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Framework.MemoryInterface.ClearObjectPools();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
