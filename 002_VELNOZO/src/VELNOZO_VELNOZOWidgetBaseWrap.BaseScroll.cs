/*
 * Exposes the scroll-view and list-item operations of VELNOZO.VELNOZOWidgetBase to Lua scripts
 * through ToLua. Each entry point takes the same path. It checks the exact number of Lua
 * arguments, reads the widget instance from stack slot 1 and the other arguments from slot 2
 * onward, calls the instance method of the same name, and pushes either one result or nothing. The
 * integer it returns is the number of values left on the Lua stack for the caller. Any C#
 * exception raised while checking arguments or inside the forwarded call is caught and passed to
 * toluaL_exception, and the function returns whatever that call returns. Nothing is stored here;
 * all state lives in the widget.
 */
using LuaInterface;
using Lua;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Lua calls this as widget:GetChildComboScrollViewAllMainItemList(id). The colon syntax puts
	/// the widget in slot 1, so one C# parameter needs two Lua arguments. The MonoPInvokeCallback
	/// attribute lets native Lua code call this static method when the code is compiled ahead of
	/// time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildComboScrollViewAllMainItemList(IntPtr L)
	{
		// The try block covers argument checking as well as the forwarded call, so a bad argument
		// and an exception from the widget both end in the same catch.
		try
		{
			// The count must match exactly (widget plus id), so a call with an extra or a missing
			// argument is rejected before the widget is used.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 3.9 becomes
			// 3 and -1.5 becomes -1.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			List<VELNOZO.VELNOZOComboMainItem> list = _this.GetChildComboScrollViewAllMainItemList(id);
			// PushSealed pushes the list under its declared List type. Returning 1 tells Lua that
			// this single value is the result.
			ToLua.PushSealed<List<VELNOZO.VELNOZOComboMainItem>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the exception into a Lua error, so no C# exception passes
			// through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as the main-item getter, but it takes a key and returns the sub-item list, pushed
	/// as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildComboScrollViewAllSubItemList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			List<VELNOZO.VELNOZOComboSubItem> list = _this.GetChildComboScrollViewAllSubItemList(key);
			ToLua.PushSealed<List<VELNOZO.VELNOZOComboSubItem>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads three integers after the widget, in order from slots 2, 3 and 4: a widget ID, an index
	/// and a sub-item index. It returns one sub-item.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildComboScrollViewSubItemWidget(IntPtr L)
	{
		try
		{
			// Four slots in total: widget, iWidgetID, index, subItemIndex.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iWidgetID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			int subItemIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			VELNOZO.VELNOZOComboSubItem item = _this.GetChildComboScrollViewSubItemWidget(iWidgetID, index, subItemIndex);
			// The single item goes out through plain Push rather than PushSealed.
			ToLua.Push(L, item);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers a click handler on a child scroll. The Lua function in slot 3 is converted into an
	/// OnPointer_VELNOZOBaseItem_Delegate before it is forwarded. Returning 0 leaves no values for
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollClickAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			// If the slot-3 value cannot become this delegate type, CheckDelegate fails and the
			// failure reaches Lua as an error through the catch.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate act = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			_this.SetChildUIBaseScrollClickAction(nChildID, act);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same arguments as the click-action setter and forwards them to the long-press
	/// setter; only the target method differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollLongAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate act = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			_this.SetChildUIBaseScrollLongAction(nChildID, act);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binding variant. Slot 3 must convert to OnVELNOZOBaseItem_Bind_Delegate, a different
	/// delegate type from the one used by the click and long-press setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollBindAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.OnVELNOZOBaseItem_Bind_Delegate act = (VELNOZO.OnVELNOZOBaseItem_Bind_Delegate)ToLua.CheckDelegate<VELNOZO.OnVELNOZOBaseItem_Bind_Delegate>(L, 3);
			_this.SetChildUIBaseScrollBindAction(nChildID, act);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the child ID is passed on; the clearing itself happens in the widget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollClearItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			_this.SetChildUIBaseScrollClearItems(nChildID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards the child ID to the widget's SetChildStopAllCoroutines and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildStopAllCoroutines(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			_this.SetChildStopAllCoroutines(nChildID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckDataPropArray reads slot 3 as a whole DataProp array, which is passed on as one
	/// argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollPropData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			DataProp[] propList = ToLua.CheckDataPropArray(L, 3);
			_this.SetChildUIBaseScrollPropData(nChildID, propList);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like the prop-array setter, but a dataID sits between the child ID and the array, which
	/// moves the array to slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollReplacePropData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int dataID = (int)LuaDLL.luaL_checknumber(L, 3);
			DataProp[] propList = ToLua.CheckDataPropArray(L, 4);
			_this.SetChildUIBaseScrollReplacePropData(nChildID, dataID, propList);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToVarObject reads slot 5 as any Lua value and passes it on as an object with no type check
	/// here. num and unType are truncated integers like the other numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			int unType = (int)LuaDLL.luaL_checknumber(L, 4);
			object value = ToLua.ToVarObject(L, 5);
			_this.SetChildUIBaseScrollData(nChildID, num, unType, value);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads a single DataProp from slot 3, unlike the array setters. The false flag is forwarded
	/// to CheckDataProp unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollRecylePropData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			DataProp prop = ToLua.CheckDataProp(L, 3, false);
			_this.SetChildUIBaseScrollRecylePropData(nChildID, prop);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three integers after the widget, in order: child ID, data ID and prop ID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollClearPropData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int dataID = (int)LuaDLL.luaL_checknumber(L, 3);
			int propID = (int)LuaDLL.luaL_checknumber(L, 4);
			_this.SetChildUIBaseScrollClearPropData(nChildID, dataID, propID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six slots: widget, child ID, prefab ID, rows, cols and a boolean in slot 6 read with
	/// luaL_checkboolean. Rows and cols are truncated like other numbers, so 2.5 rows becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIBaseScrollGridsByNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int prefab_id = (int)LuaDLL.luaL_checknumber(L, 3);
			int rows = (int)LuaDLL.luaL_checknumber(L, 4);
			int cols = (int)LuaDLL.luaL_checknumber(L, 5);
			bool canDrag = LuaDLL.luaL_checkboolean(L, 6);
			_this.SetChildUIBaseScrollGridsByNum(nChildID, prefab_id, rows, cols, canDrag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up an item by id within a child and pushes the found item as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildUIScrollBaseItemById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOBaseItem item = _this.GetChildUIScrollBaseItemById(nChildID, id);
			ToLua.Push(L, item);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Index version of the by-id lookup. Any range rule for the index is enforced by the widget,
	/// not here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildUIScrollBaseItemByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOBaseItem item = _this.GetChildUIScrollBaseItemByIndex(nChildID, index);
			ToLua.Push(L, item);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua order is widget, child ID, index, data ID, value. As in SetChildUIBaseScrollData,
	/// the value in slot 5 can be any Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			int dataID = (int)LuaDLL.luaL_checknumber(L, 4);
			object value = ToLua.ToVarObject(L, 5);
			_this.SetUIScrollViewBaseItemByIndex(nChildID, index, dataID, value);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Refreshes one item by index. Slot 2 is named widgetParentID here but is read the same way as
	/// the child IDs elsewhere.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemFresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int widgetParentID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			_this.SetUIScrollViewBaseItemFresh(widgetParentID, index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Refreshes by id, with the same slots and types as the by-index refresh.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemFreshById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int widgetParentID = (int)LuaDLL.luaL_checknumber(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 3);
			_this.SetUIScrollViewBaseItemFreshById(widgetParentID, id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemFreshByGUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			// The GUID is read with tolua_checkint64 rather than luaL_checknumber. A double holds
			// integers exactly only up to 2^53, so a larger 64-bit GUID read as a double would
			// lose its low digits.
			long GUID = LuaDLL.tolua_checkint64(L, 3);
			_this.SetUIScrollViewBaseItemFreshByGUID(nChildID, GUID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one DataProp, read from slot 4, for the item at the given index in the given child.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			DataProp prop = ToLua.CheckDataProp(L, 4, false);
			_this.SetUIScrollViewBaseItemProp(nChildID, index, prop);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The widget's answer is pushed as a Lua boolean, which makes one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckUIScrollViewBaseItemInViewRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int dataID = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b = _this.CheckUIScrollViewBaseItemInViewRect(nChildID, dataID);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four slots: widget, child ID, button ID and the handler. The handler is converted to the
	/// same pointer delegate type the item click setters use.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseBtnClickAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int btnID = (int)LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate act = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 4);
			_this.SetUIScrollViewBaseBtnClickAction(nChildID, btnID, act);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseItemAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			// The two delegates have a fixed order. Slot 3 becomes a UnityAction<int> and slot 4
			// an OnPointer_VELNOZOBaseItem_Delegate forwarded as onDragAct. Swapping them in Lua
			// makes the delegate check fail.
			UnityEngine.Events.UnityAction<int> value = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 3);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate onDragAct = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 4);
			_this.SetUIScrollViewBaseItemAction(nChildID, value, onDragAct);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards the parent ID and a truncated index for the jump and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseJumpItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int widgetParentID = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			_this.SetUIScrollViewBaseJumpItem(widgetParentID, index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseJumpToLockX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int widgetParentID = (int)LuaDLL.luaL_checknumber(L, 2);
			// pos is truncated to an int before it is forwarded, so a fractional position loses
			// its fraction: 10.8 becomes 10.
			int pos = (int)LuaDLL.luaL_checknumber(L, 3);
			_this.SetUIScrollViewBaseJumpToLockX(widgetParentID, pos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Y version of the X-lock jump, with identical argument handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUIScrollViewBaseJumpToLockY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int widgetParentID = (int)LuaDLL.luaL_checknumber(L, 2);
			int pos = (int)LuaDLL.luaL_checknumber(L, 3);
			_this.SetUIScrollViewBaseJumpToLockY(widgetParentID, pos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same arguments and boolean result as the view-rect check, but forwarded to
	/// GetUIScrollViewBaseCheckInShow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUIScrollViewBaseCheckInShow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 2);
			int dataID = (int)LuaDLL.luaL_checknumber(L, 3);
			bool inShow = _this.GetUIScrollViewBaseCheckInShow(nChildID, dataID);
			LuaDLL.lua_pushboolean(L, inShow);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemChildID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			int nChildID = (int)LuaDLL.luaL_checknumber(L, 3);
			// value is forwarded as the first argument and nChildID as the second, matching the
			// Lua slot order 2 then 3; a caller that swaps them changes the meaning silently,
			// since both are integers.
			_this.SetBaseItemChildID(value, nChildID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemChildGUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// As in the GUID refresh, the 64-bit path keeps the GUID exact.
			long GUID = LuaDLL.tolua_checkint64(L, 3);
			_this.SetBaseItemChildGUID(value, GUID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemChildIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			// Both slots are read as truncated integers and forwarded in slot order.
			_this.SetBaseItemChildIndex(value, index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemChildAttach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 is read with CheckString and forwarded under the parameter name attath.
			string attath = ToLua.CheckString(L, 3);
			_this.SetBaseItemChildAttach(value, attath);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemClickEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// The Lua function in slot 3 becomes the click handler for the item selected by value.
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate action = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			_this.SetBaseItemClickEvent(value, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBaseItemLongTouchEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase _this = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate action = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			// Same conversion as the click-event setter, forwarded to the long-touch setter
			// instead.
			_this.SetBaseItemLongTouchEvent(value, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
