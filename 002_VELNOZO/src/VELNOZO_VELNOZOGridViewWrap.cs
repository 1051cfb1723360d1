/// <summary>
/// Registers only equality and string conversion; every other member comes from the VELNOZOListView
/// base class.
/// </summary>
public class VELNOZO_VELNOZOGridViewWrap
{
	/// <summary>
	/// Called once per Lua state to build the class table; BeginClass and EndClass must bracket the
	/// registrations, and naming VELNOZOListView as the base lets Lua lookups fall through to its
	/// members.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(VELNOZO.VELNOZOGridView), typeof(VELNOZO.VELNOZOListView), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so two destroyed
			// or nil operands compare true; the single pushed boolean is why the method returns 1.
			bool b = lhs == o;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
