/// <summary>
/// Exposes DropEntity to Lua under MoveableEntity, with two methods whose overload is chosen by how
/// many values Lua passed, plus the equality and string metamethods. Each callback reads the object
/// from stack slot 1 and its arguments from the slots after it. Both methods return zero because
/// they push no results.
/// </summary>
public class obdeRex_DropEntityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(obdeRex.DropEntity), typeof(obdeRex.MoveableEntity));
		L.RegFunction("BindDropTarget", BindDropTarget);
		L.RegFunction("StopMoveDrop", StopMoveDrop);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BindDropTarget(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The count includes the object itself, so a:BindDropTarget(5, 1.5) gives 3 and calls
			// the two-argument overload, while adding a function gives 4.
			if (count == 3)
			{
				obdeRex.DropEntity obj = (obdeRex.DropEntity)LuaInterface.ToLua.CheckObject<obdeRex.DropEntity>(L, 1);
				// The cast truncates the Lua number toward zero, so 2.9 becomes 2.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.BindDropTarget(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.DropEntity obj = (obdeRex.DropEntity)LuaInterface.ToLua.CheckObject<obdeRex.DropEntity>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The Lua function in slot 4 is converted to an Action<int> and passed as the
				// callback.
				System.Action<int> arg2 = LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 4);
				obj.BindDropTarget(arg0, arg1, arg2);
				return 0;
			}
			// Any other count, such as a call with no arguments, raises a Lua error naming the
			// method, and no C# method is called.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.DropEntity.BindDropTarget");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopMoveDrop(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// One value means only the object, so the parameterless overload runs; two values add
			// an argument that luaL_checkboolean requires to be a boolean.
			if (count == 1)
			{
				obdeRex.DropEntity obj = (obdeRex.DropEntity)LuaInterface.ToLua.CheckObject<obdeRex.DropEntity>(L, 1);
				obj.StopMoveDrop();
				return 0;
			}
			else if (count == 2)
			{
				obdeRex.DropEntity obj = (obdeRex.DropEntity)LuaInterface.ToLua.CheckObject<obdeRex.DropEntity>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.StopMoveDrop(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.DropEntity.StopMoveDrop");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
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
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
