/*
 * Exposes a list item widget to Lua: integer id and index, a 64-bit GUID, a string attachment, a
 * point test, direct OnClick and OnLongTouch calls, event delegates, per-item data, and three
 * fields. Register wires each Lua name to a static callback here, and no callback caches anything
 * between calls. Numbers from Lua arrive as doubles and are truncated to int, except the GUID,
 * which uses ToLua's int64 path both ways. Event setters and InvokeAction convert a Lua value into
 * the item's pointer delegate type before handing it over.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Binds VELNOZO.VELNOZOBaseItem to Lua, with VELNOZOWidgetBase as its registered base class. It follows
/// the same stack, return-count and exception rules as the scroll view wrapper.
/// </summary>
public class VELNOZO_VELNOZOBaseItemWrap
{
	/// <summary>
	/// VELNOZOWidgetBase is registered as the base class, so this metatable is linked to that
	/// class's. Three fields are exposed as RegVar getter/setter pairs, and every other name is a
	/// method.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VELNOZO.VELNOZOBaseItem), typeof(VELNOZO.VELNOZOWidgetBase), null);
		L.RegFunction("SetID", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetID));
		L.RegFunction("GetID", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.GetID));
		L.RegFunction("SetIndex", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetIndex));
		L.RegFunction("GetIndex", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.GetIndex));
		L.RegFunction("SetGUID", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetGUID));
		L.RegFunction("GetGUID", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.GetGUID));
		L.RegFunction("SetAttach", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetAttach));
		L.RegFunction("GetAttach", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.GetAttach));
		L.RegFunction("IsContains", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.IsContains));
		L.RegFunction("OnLongTouch", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.OnLongTouch));
		L.RegFunction("OnClick", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.OnClick));
		L.RegFunction("SetClickEvent", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetClickEvent));
		L.RegFunction("SetLongTouchEvent", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetLongTouchEvent));
		L.RegFunction("SetFreshEvent", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetFreshEvent));
		L.RegFunction("SetItemListData", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetItemListData));
		L.RegFunction("SetItemClearListData", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetItemClearListData));
		L.RegFunction("SetItemData", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.SetItemData));
		L.RegFunction("InvokeAction", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.InvokeAction));
		L.RegFunction("__eq", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("IsPostPos", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.get_IsPostPos), new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.set_IsPostPos));
		L.RegVar("clickSoundId", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.get_clickSoundId), new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.set_clickSoundId));
		L.RegVar("longTouchSoundId", new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.get_longTouchSoundId), new LuaCSFunction(VELNOZO_VELNOZOBaseItemWrap.set_longTouchSoundId));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetID(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount demands the item plus exactly one value, so a call with a missing or
			// extra argument raises a Lua error instead of falling back to a default.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The double from luaL_checknumber is truncated toward zero, so SetID(12.6) stores 12
			// and SetID(-3.2) stores -3.
			int iD = (int)LuaDLL.luaL_checknumber(L, 2);
			csguibaseItem.SetID(iD);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			int num = csguibaseItem.GetID();
			// lua_pushinteger returns the int as a Lua number, so after SetID(12.6), GetID yields
			// 12.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Uses the same conversion as SetID: 3.5 is stored as 3, and -0.5 moves toward zero
			// and becomes 0.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			csguibaseItem.SetIndex(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The wrapper adds no offset between Lua and C# indexing, so the value comes back
			// exactly as the item holds it.
			int index = csguibaseItem.GetIndex();
			LuaDLL.lua_pushinteger(L, index);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGUID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The GUID goes through tolua_checkint64 instead of luaL_checknumber, because a double
			// cannot represent every long exactly; above 2^53, for example, 2^53 + 1 would round
			// to 2^53.
			long guid = LuaDLL.tolua_checkint64(L, 2);
			csguibaseItem.SetGUID(guid);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGUID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			long d = csguibaseItem.GetGUID();
			// The result is pushed back on the same int64 path, so a GUID read back matches the
			// one stored without passing through a double.
			LuaDLL.tolua_pushint64(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAttach(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The attachment is read as one string from slot 2 and passed on as is.
			string attach = ToLua.CheckString(L, 2);
			csguibaseItem.SetAttach(attach);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttach(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			string attach = csguibaseItem.GetAttach();
			LuaDLL.lua_pushstring(L, attach);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsContains(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Slot 2 is read as a Vector2, and the boolean IsContains returns goes back to Lua
			// unchanged as the single result.
			UnityEngine.Vector2 position = ToLua.ToVector2(L, 2);
			bool value = csguibaseItem.IsContains(position);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLongTouch(IntPtr L)
	{
		int result;
		try
		{
			// OnLongTouch and OnClick take only the item, so they run the item's handlers directly
			// from Lua with no pointer event data passed in.
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			csguibaseItem.OnLongTouch();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			csguibaseItem.OnClick();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetClickEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The click, long-touch, fresh and invoke setters all share the
			// OnPointer_VELNOZOBaseItem_Delegate type, so one Lua callback shape serves every event.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate value = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 2);
			csguibaseItem.SetClickEvent(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLongTouchEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Same conversion as SetClickEvent; only the item method that receives the delegate
			// differs.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate value = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 2);
			csguibaseItem.SetLongTouchEvent(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFreshEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The delegate is handed to SetFreshEvent, and the wrapper keeps no reference to it.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate value = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 2);
			csguibaseItem.SetFreshEvent(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemListData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Three data entry points differ by argument: this one takes a DataProp from
			// ToLua.CheckDataProp, SetItemClearListData takes a Dictionary<int, object>, and
			// SetItemData takes one key with one value.
			Lua.DataProp dataProp = ToLua.CheckDataProp(L, 2, false);
			csguibaseItem.SetItemListData(dataProp);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemClearListData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Slot 2 is checked against Dictionary<int, object> before the cast, so a value of
			// another type raises a Lua error.
			Dictionary<int, object> data = (Dictionary<int, object>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, object>));
			csguibaseItem.SetItemClearListData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// The key is truncated to int like the other numbers, so keys 4 and 4.7 address the
			// same entry.
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			// ToVarObject boxes whatever Lua value sits in slot 3, so a number, string, boolean,
			// table or userdata can be stored under the key.
			object value = ToLua.ToVarObject(L, 3);
			csguibaseItem.SetItemData(key, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvokeAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)ToLua.CheckObject<VELNOZO.VELNOZOBaseItem>(L, 1);
			// Unlike the three event setters, this passes the delegate to InvokeAction in a single
			// call, and the wrapper keeps nothing afterwards.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate value = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 2);
			csguibaseItem.InvokeAction(value);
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
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == decides, so two handles to one component compare true, and a
			// destroyed item compares equal to null; a value that is not a UnityEngine.Object
			// fails the cast and becomes a Lua error.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsPostPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Field access reads slot 1 without CheckObject, so nil or a wrong type fails at the
			// cast or at the field read, and the catch reports it with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			bool isPostPos = csguibaseItem.IsPostPos;
			// The flag goes back as a Lua boolean, not as 0 or 1.
			LuaDLL.lua_pushboolean(L, isPostPos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsPostPos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clickSoundId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			int clickSoundId = csguibaseItem.clickSoundId;
			// The sound id is a plain int field read straight from the item and pushed as a Lua
			// number.
			LuaDLL.lua_pushinteger(L, clickSoundId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index clickSoundId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_longTouchSoundId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			int longTouchSoundId = csguibaseItem.longTouchSoundId;
			// Read in the same way as clickSoundId; the two ids are separate fields on the item.
			LuaDLL.lua_pushinteger(L, longTouchSoundId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index longTouchSoundId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsPostPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			// luaL_checkboolean requires a boolean in slot 2, so passing nil or 0 to clear the
			// flag raises a Lua error, while false works.
			bool isPostPos = LuaDLL.luaL_checkboolean(L, 2);
			csguibaseItem.IsPostPos = isPostPos;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsPostPos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clickSoundId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			// A fractional id is truncated, so 101.9 stores 101; for a value outside the int
			// range, C#'s unchecked double-to-int conversion gives an unspecified result.
			int clickSoundId = (int)LuaDLL.luaL_checknumber(L, 2);
			csguibaseItem.clickSoundId = clickSoundId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index clickSoundId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_longTouchSoundId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOBaseItem csguibaseItem = (VELNOZO.VELNOZOBaseItem)obj;
			int longTouchSoundId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Uses the same truncation as clickSoundId; setting one id leaves the other unchanged.
			csguibaseItem.longTouchSoundId = longTouchSoundId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index longTouchSoundId on a nil value");
		}
		return result;
	}
}
