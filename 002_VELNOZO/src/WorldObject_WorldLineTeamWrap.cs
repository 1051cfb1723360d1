// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldLineTeam with its base, WorldObject.WorldMoveTeam.
public class WorldObject_WorldLineTeamWrap
{
	/// <summary>
	/// Builds the Lua class table for WorldObject.WorldLineTeam. It adds a constructor and one
	/// read-only field.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// With WorldObject.WorldMoveTeam as the base, members bound for that type are reached
		// through this class in Lua.
		L.BeginClass(typeof(WorldObject.WorldLineTeam), typeof(WorldObject.WorldMoveTeam));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldLineTeam));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Interval has a getter but a null setter, so through this binding Lua can read it but
		// cannot assign it.
		L.RegVar("Interval", new LuaInterface.LuaCSFunction(get_Interval), null);
		L.EndClass();
	}

	/// <summary>
	/// Backs New. It takes a string, an array of WorldMovePath, an array of WorldObjectData and a
	/// number, in that order, and returns the new team.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldLineTeam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckObjectArray converts the Lua value in that slot into a C# array of the element
			// type and fails if it cannot.
			WorldObject.WorldMovePath[] arg1 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldMovePath>(L, 2);
			WorldObject.WorldObjectData[] arg2 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldObjectData>(L, 3);
			// The fourth argument is narrowed from double to float.
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			WorldObject.WorldLineTeam o = new WorldObject.WorldLineTeam(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldLineTeam obj = (WorldObject.WorldLineTeam)o;
			System.Single ret = obj.Interval;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Interval on a nil value");
		}
	}
}
