/// <summary>
/// Registers MountEntity with Lua under MoveableEntity, with only equality and string conversion
/// metamethods.
/// </summary>
public class obdeRex_MountEntityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(obdeRex.MountEntity), typeof(obdeRex.MoveableEntity));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// An exception from the argument check, the casts or the comparison is passed to
			// toluaL_exception, and Lua receives that call's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
