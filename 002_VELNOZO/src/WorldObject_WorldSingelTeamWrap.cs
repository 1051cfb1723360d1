// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldSingelTeam with its base, WorldObject.WorldSimpleTeam.
public class WorldObject_WorldSingelTeamWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base is WorldSimpleTeam rather than WorldMoveTeam, so Lua lookups that miss this
		// class table go through WorldSimpleTeam's binding.
		L.BeginClass(typeof(WorldObject.WorldSingelTeam), typeof(WorldObject.WorldSimpleTeam));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldSingelTeam));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldSingelTeam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			WorldObject.WorldMovePath[] arg1 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldMovePath>(L, 2);
			// The argument count matches WorldSimpleTeam's New, but argument 3 is one
			// WorldObjectData checked with CheckObject rather than an array. A value of another
			// type there raises a Lua error before the constructor runs.
			WorldObject.WorldObjectData arg2 = (WorldObject.WorldObjectData)LuaInterface.ToLua.CheckObject<WorldObject.WorldObjectData>(L, 3);
			WorldObject.WorldSingelTeam o = new WorldObject.WorldSingelTeam(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
