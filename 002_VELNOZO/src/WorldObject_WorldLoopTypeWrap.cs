// Generated from the built assembly in ToLua's wrap form: binds the enum WorldObject.WorldLoopType.
public class WorldObject_WorldLoopTypeWrap
{
	/// <summary>
	/// Registers WorldObject.WorldLoopType as an enum table in Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Restart and Yoyo are registered with null setters, so Lua can read them as constants on
		// the enum but cannot assign them.
		L.BeginEnum(typeof(WorldObject.WorldLoopType));
		L.RegVar("Restart", new LuaInterface.LuaCSFunction(get_Restart), null);
		L.RegVar("Yoyo", new LuaInterface.LuaCSFunction(get_Yoyo), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Restart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, WorldObject.WorldLoopType.Restart);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Yoyo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, WorldObject.WorldLoopType.Yoyo);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber is not checked here. A non-number argument yields 0, and a fractional one
		// is truncated by the int cast, so 1.9 becomes 1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does not check that a member with that value exists, so any
		// integer produces a WorldLoopType.
		WorldObject.WorldLoopType o = (WorldObject.WorldLoopType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
