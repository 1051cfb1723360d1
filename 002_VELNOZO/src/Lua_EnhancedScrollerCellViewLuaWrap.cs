/*
 * Exposes Lua.EnhancedScrollerCellViewLua to Lua through the ToLua binding layer. Register builds
 * the class table, mapping three drag methods, the equality and tostring metamethods, and eight
 * fields to the static callbacks below. Each callback reads its arguments from the Lua stack by
 * position, with slot 1 holding the cell view. It then does one call or field access and returns
 * how many values it pushed. Any C# exception is caught and turned into a Lua error by
 * toluaL_exception rather than escaping into native code.
 */
using System;
using LuaInterface;

public class Lua_EnhancedScrollerCellViewLuaWrap
{
	/// <summary>
	/// Must run against a LuaState before Lua code uses the type, and every RegFunction and RegVar
	/// call has to sit between BeginClass and EndClass so it lands in this class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing EnhancedScrollerCellView as the base type lets Lua find members not listed here
		// through that class's binding, so only members declared on the Lua subclass need entries.
		L.BeginClass(typeof(Lua.EnhancedScrollerCellViewLua), typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView), null);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("OnDrag", OnDrag);
		// __eq makes Lua's == on two cell views go through op_Equality below, and __tostring uses
		// ToLua's shared formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading cell.useDrag in Lua calls
		// get_useDrag and assigning to it calls set_useDrag.
		L.RegVar("touchEventMethodName", get_touchEventMethodName, set_touchEventMethodName);
		L.RegVar("touchEventFlag", get_touchEventFlag, set_touchEventFlag);
		L.RegVar("useDrag", get_useDrag, set_useDrag);
		L.RegVar("checkDragInput", get_checkDragInput, set_checkDragInput);
		L.RegVar("dragEventFlag", get_dragEventFlag, set_dragEventFlag);
		L.RegVar("onBeginDragEventMethodName", get_onBeginDragEventMethodName, set_onBeginDragEventMethodName);
		L.RegVar("onDragEventMethodName", get_onDragEventMethodName, set_onDragEventMethodName);
		L.RegVar("onEndDragEventMethodName", get_onEndDragEventMethodName, set_onEndDragEventMethodName);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time platforms
	/// such as IL2CPP need before the method can be handed to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the cell view as self and the pointer event.
			// This matches a Lua colon call such as cell:OnBeginDrag(eventData), while a dot call
			// passing only the event fails this check.
			ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)ToLua.CheckObject<Lua.EnhancedScrollerCellViewLua>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnBeginDrag(eventData);
			// Returning zero tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnEndDrag and OnDrag follow the same two-argument pattern as OnBeginDrag and differ only in
	/// the method they forward to.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)ToLua.CheckObject<Lua.EnhancedScrollerCellViewLua>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)ToLua.CheckObject<Lua.EnhancedScrollerCellViewLua>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than CheckObject, so either side may be nil and becomes a C#
			// null. Unity's overloaded == then treats a destroyed object as equal to nil. A
			// non-Unity value fails the cast and surfaces as a Lua error.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			// One result, the boolean just pushed.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_touchEventMethodName(IntPtr L)
	{
		// o is declared before the try so the catch can hand it to toluaL_exception along with the
		// field-specific message. A nil receiver casts to null and the field read then throws,
		// which is reported as indexing a nil value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushstring(L, obj.touchEventMethodName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_touchEventFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// Boxing to Enum selects ToLua's Enum overload of Push instead of pushing a plain
			// integer.
			Enum flag = obj.touchEventFlag;
			ToLua.Push(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchEventFlag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// Booleans are pushed as Lua booleans directly, with no conversion.
			LuaDLL.lua_pushboolean(L, obj.useDrag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useDrag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_checkDragInput(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushboolean(L, obj.checkDragInput);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkDragInput on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dragEventFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushboolean(L, obj.dragEventFlag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragEventFlag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onBeginDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushstring(L, obj.onBeginDragEventMethodName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDragEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushstring(L, obj.onDragEventMethodName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onEndDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			LuaDLL.lua_pushstring(L, obj.onEndDragEventMethodName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDragEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_touchEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			// In a setter, slot 1 is the cell view and slot 2 is the assigned value, which is how
			// ToLua invokes the RegVar setter on assignment. Nothing is returned to Lua.
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			obj.touchEventMethodName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_touchEventFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// The value must already be a VELNOZO.VELNOZOEvent userdata; a plain Lua number fails the
			// type check instead of being converted.
			obj.touchEventFlag = (VELNOZO.VELNOZOEvent)ToLua.CheckObject(L, 2, typeof(VELNOZO.VELNOZOEvent));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchEventFlag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// luaL_checkboolean raises an error for a non-boolean instead of applying Lua
			// truthiness, so assigning nil or 0 fails rather than storing false.
			obj.useDrag = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useDrag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_checkDragInput(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			obj.checkDragInput = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkDragInput on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dragEventFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// Same strict boolean check as useDrag and checkDragInput.
			obj.dragEventFlag = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragEventFlag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onBeginDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			// The new name comes from slot 2 through CheckString and is stored without further
			// checks here.
			obj.onBeginDragEventMethodName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDragEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			obj.onDragEventMethodName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEventMethodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onEndDragEventMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerCellViewLua obj = (Lua.EnhancedScrollerCellViewLua)o;
			obj.onEndDragEventMethodName = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDragEventMethodName on a nil value");
		}
	}
}
