/// <summary>
/// Publishes the static float EntityDefines.MOVE_OFFSET to Lua as a readable and writable field of
/// a static library named EntityDefines.
/// </summary>
public class obdeRex_EntityDefinesWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("EntityDefines");
		L.RegVar("MOVE_OFFSET", get_MOVE_OFFSET, set_MOVE_OFFSET);
		L.EndStaticLibs();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MOVE_OFFSET(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, obdeRex.EntityDefines.MOVE_OFFSET);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MOVE_OFFSET(System.IntPtr L)
	{
		try
		{
			// The new value comes from stack slot 2, and slot 1 is not read. A non-number fails in
			// luaL_checknumber before the assignment, so the field keeps its value.
			obdeRex.EntityDefines.MOVE_OFFSET = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
