// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldSimpleTeam with its base, WorldObject.WorldMoveTeam.
public class WorldObject_WorldSimpleTeamWrap
{
	/// <summary>
	/// Only a constructor and __tostring are registered. Every other member of WorldSimpleTeam
	/// reaches Lua through the WorldMoveTeam binding given as the base.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldSimpleTeam), typeof(WorldObject.WorldMoveTeam));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldSimpleTeam));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldSimpleTeam(System.IntPtr L)
	{
		try
		{
			// This takes three arguments, unlike the four of WorldOffsetTeam's New: a name, a path
			// array and a data array. The new object is pushed as the single result, and any
			// exception becomes a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			WorldObject.WorldMovePath[] arg1 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldMovePath>(L, 2);
			WorldObject.WorldObjectData[] arg2 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldObjectData>(L, 3);
			WorldObject.WorldSimpleTeam o = new WorldObject.WorldSimpleTeam(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
