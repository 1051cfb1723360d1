/*
 * Exposes Lua.EnhancedScrollerGridLua to Lua. It is registered with EnhancedScrollerLua as its
 * base binding, so inherited members resolve through that class, and adds only equality, tostring
 * and a readable, writable Columns integer.
 */
using System;
using LuaInterface;

public class Lua_EnhancedScrollerGridLuaWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Lua.EnhancedScrollerGridLua), typeof(Lua.EnhancedScrollerLua), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Columns", get_Columns, set_Columns);
		L.EndClass();
	}

	/// <summary>
	/// Uses the same Unity-object equality as the cell view wrapper, where nil on either side
	/// becomes null before the comparison.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Columns(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerGridLua obj = (Lua.EnhancedScrollerGridLua)o;
			// Columns is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, obj.Columns);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Columns on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Columns(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerGridLua obj = (Lua.EnhancedScrollerGridLua)o;
			// luaL_checknumber reads the value as a double, and the cast truncates it toward zero,
			// so assigning 3.9 stores 3 and -2.5 stores -2.
			obj.Columns = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Columns on a nil value");
		}
	}
}
