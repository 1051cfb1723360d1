/*
 * Binds VELNOZOWidgetList to the ToLua runtime. Register declares the class with MonoBehaviour as
 * its base and maps each Lua-visible name to a static callback. The callbacks read their arguments
 * off the Lua stack, forward them to the list instance in slot 1, and return how many values they
 * pushed back. Any C# exception raised while checking arguments or running the call becomes a Lua
 * error instead of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes VELNOZOWidgetList to Lua as a subclass of MonoBehaviour, so Lua can also call
/// MonoBehaviour members registered by the base binding.
/// </summary>
public class VELNOZO_VELNOZOWidgetListWrap
{
	public static void Register(LuaState L)
	{
		// Registrations are made between BeginClass and EndClass, which open and close the
		// Lua-side class for this type.
		L.BeginClass(typeof(VELNOZO.VELNOZOWidgetList), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ClearCache", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.ClearCache));
		L.RegFunction("SetListCount", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.SetListCount));
		L.RegFunction("GetListItem", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.GetListItem));
		L.RegFunction("AddListItem", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.AddListItem));
		L.RegFunction("RemoveListItem", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.RemoveListItem));
		L.RegFunction("SwapListItem", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.SwapListItem));
		// __eq is the Lua metamethod behind ==, so two Lua references to list objects are compared
		// through op_Equality below, while __tostring reuses the shared ToLua formatter.
		L.RegFunction("__eq", new LuaCSFunction(VELNOZO_VELNOZOWidgetListWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

		/// <summary>
		/// Each callback returns the number of values it leaves on the Lua stack for the caller,
		/// which is 0 here because ClearCache has no result. The attribute lets the static method
		/// be handed to native Lua as a function pointer under AOT compilation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			csguiwidgetList.ClearCache();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetListCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			// Lua numbers arrive as doubles, and the cast truncates toward zero, so a count of 3.9
			// becomes 3.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			csguiwidgetList.SetListCount(num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetListItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase listItem = csguiwidgetList.GetListItem(iIndex);
			ToLua.Push(L, listItem);
			// A return count of 1 tells Lua that the widget just pushed is the call's result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			int childIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase result2 = csguiwidgetList.AddListItem(childIndex);
			ToLua.Push(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			csguiwidgetList.RemoveListItem(iIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SwapListItem(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are expected: the list plus the two positions to exchange. A
			// different count raises a Lua error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetList csguiwidgetList = (VELNOZO.VELNOZOWidgetList)ToLua.CheckObject<VELNOZO.VELNOZOWidgetList>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int iOther = (int)LuaDLL.luaL_checknumber(L, 3);
			csguiwidgetList.SwapListItem(iIndex, iOther);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than CheckObject, so the operands are not type-checked up
			// front, and a non-Unity operand fails the cast and becomes a Lua error through the
			// catch. The comparison uses UnityEngine.Object's == operator, which also reports a
			// destroyed object as equal to null.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool value = @object == object2;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
