// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.EventSystems.UIBehaviour with its base, UnityEngine.MonoBehaviour.
public class UnityEngine_EventSystems_UIBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers UIBehaviour with MonoBehaviour as its base. Members not bound here, such as
		// StartCoroutine, are reached through the MonoBehaviour binding. Every registration
		// between BeginClass and EndClass attaches to this type.
		L.BeginClass(typeof(UnityEngine.EventSystems.UIBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("IsActive", new LuaInterface.LuaCSFunction(IsActive));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		try
		{
			// Exactly one value, the object itself, is accepted. Calling it as ui:IsActive()
			// supplies that value, and any extra argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when index 1 does not hold a UIBehaviour or a
			// subclass of it.
			UnityEngine.EventSystems.UIBehaviour obj = (UnityEngine.EventSystems.UIBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.UIBehaviour>(L, 1);
			System.Boolean o = obj.IsActive();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object also compares
			// equal to null, not just an identical reference.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
