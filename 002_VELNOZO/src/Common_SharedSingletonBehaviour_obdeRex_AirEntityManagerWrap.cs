// Generated from the built assembly in ToLua's wrap form: binds Common.SharedSingletonBehaviour<obdeRex.AirEntityManager> with its base, UnityEngine.MonoBehaviour.
public class Common_SharedSingletonBehaviour_obdeRex_AirEntityManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The class is registered as SharedSingletonBehaviour_obdeRex_AirEntityManager with
		// MonoBehaviour as its base. Lua code refers to that flat name, and members missing here
		// resolve through the MonoBehaviour binding.
		L.BeginClass(typeof(Common.SharedSingletonBehaviour<obdeRex.AirEntityManager>), typeof(UnityEngine.MonoBehaviour), "SharedSingletonBehaviour_obdeRex_AirEntityManager");
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Lua can only read these two properties, because no setter function is given.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.RegVar("hasInstance", new LuaInterface.LuaCSFunction(get_hasInstance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The == operator is the one UnityEngine.Object defines, which counts a destroyed
			// object as null. Comparing a destroyed manager with nil from Lua gives true.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			obdeRex.AirEntityManager ret = Common.SharedSingletonBehaviour<obdeRex.AirEntityManager>.Instance;
			// The getter pushes one value, whatever Instance returns, and the 1 that follows tells
			// Lua it has one result.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_hasInstance(System.IntPtr L)
	{
		try
		{
			System.Boolean ret = Common.SharedSingletonBehaviour<obdeRex.AirEntityManager>.hasInstance;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
