// Generated from the built assembly in ToLua's wrap form: binds Common.Singleton<Framework.GameInterface> with its base, System.Object.
public class Common_Singleton_Framework_GameInterfaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Common.Singleton<Framework.GameInterface>), typeof(System.Object), "Singleton_Framework_GameInterface");
		// Instance is registered as a function, not a variable, because Singleton<T>.Instance() is
		// a method. Lua calls it as Singleton_Framework_GameInterface.Instance().
		L.RegFunction("Instance", new LuaInterface.LuaCSFunction(Instance));
		L.RegFunction("Release", new LuaInterface.LuaCSFunction(Release));
		// New builds a Common.Singleton<Framework.GameInterface> object. Instance() returns a
		// Framework.GameInterface instead, so the two give values of different types.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateCommon_Singleton_Framework_GameInterface));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Instance(System.IntPtr L)
	{
		try
		{
			// A zero-argument check means that calling Instance with any argument from Lua raises
			// an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Framework.GameInterface o = Common.Singleton<Framework.GameInterface>.Instance();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Common.Singleton<Framework.GameInterface>.Release();
			// Release pushes nothing, so the function reports zero results to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCommon_Singleton_Framework_GameInterface(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Common.Singleton<Framework.GameInterface> o = new Common.Singleton<Framework.GameInterface>();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
