// Generated from the built assembly in ToLua's wrap form: binds WorldObject.WorldOffsetTeam with its base, WorldObject.WorldMoveTeam.
public class WorldObject_WorldOffsetTeamWrap
{
	/// <summary>
	/// Runs while the Lua state registers classes. The calls between BeginClass and EndClass fill
	/// the class table, and only New, __tostring and Offsets are added here; every other member is
	/// reached through the WorldMoveTeam base.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WorldObject.WorldOffsetTeam), typeof(WorldObject.WorldMoveTeam));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWorldObject_WorldOffsetTeam));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Offsets", new LuaInterface.LuaCSFunction(get_Offsets), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateWorldObject_WorldOffsetTeam(System.IntPtr L)
	{
		try
		{
			// New needs exactly four arguments: a string, a path array, a data array and a Vector3
			// array, in that order. Any other count raises a Lua error before the constructor
			// runs.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			WorldObject.WorldMovePath[] arg1 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldMovePath>(L, 2);
			WorldObject.WorldObjectData[] arg2 = LuaInterface.ToLua.CheckObjectArray<WorldObject.WorldObjectData>(L, 3);
			UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
			WorldObject.WorldOffsetTeam o = new WorldObject.WorldOffsetTeam(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Offsets(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception. If the
		// receiver is nil, the cast yields null and reading Offsets then throws.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			WorldObject.WorldOffsetTeam obj = (WorldObject.WorldOffsetTeam)o;
			UnityEngine.Vector3[] ret = obj.Offsets;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Offsets on a nil value");
		}
	}
}
