// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.EventSystems.BaseEventData with its base, System.Object.
public class UnityEngine_EventSystems_BaseEventDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// With System.Object as base there is nothing to inherit, so New and __tostring are the
		// only members registered for this type.
		L.BeginClass(typeof(UnityEngine.EventSystems.BaseEventData), typeof(System.Object));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_EventSystems_BaseEventData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_BaseEventData(System.IntPtr L)
	{
		try
		{
			// New takes exactly one argument, the EventSystem the data belongs to; CheckObject
			// raises a Lua error when slot 1 holds anything else, and the new object is pushed as
			// the single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
			UnityEngine.EventSystems.BaseEventData o = new UnityEngine.EventSystems.BaseEventData(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
