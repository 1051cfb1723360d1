/*
 * Exposes child-widget methods of VELNOZO.VELNOZOWidgetBase to Lua through ToLua, covering scroll
 * views, dynamic grids, layout groups, a polygon image, sorting group settings and animator prefab
 * events. Each static function reads its receiver from Lua stack slot 1 and its arguments from the
 * slots after it, then forwards the call to the widget. Getters push one result and return 1, and
 * setters return 0. Most wrappers reject a wrong argument count with CheckArgsCount, while three
 * count the stack and pick a C# overload. Any managed exception is turned into a Lua error instead
 * of crossing the native boundary.
 */
using System;
using LuaInterface;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction target so native Lua can call it under
	/// ahead-of-time compilation. The int returned is the number of values left on the Lua stack as
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddChildUIAnimatorPrefabEventInt(IntPtr L)
	{
		// The try/catch matters because an exception must not unwind through the native Lua frames
		// that called this function. Each wrapper below uses the same pattern.
		try
		{
			// Five slots means the receiver plus four arguments, since Lua passes self first for a
			// colon call such as widget:AddChildUIAnimatorPrefabEventInt(a, b, c, d). Four or six
			// values raise a Lua error before the widget is touched.
			ToLua.CheckArgsCount(L, 5);
			// Slot 1 must hold a VELNOZOWidgetBase userdata, and a value of another type fails the
			// check here.
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 2.9
			// becomes 2 and -1.5 becomes -1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// This slot is narrowed to single precision instead of being truncated, so fractional
			// values survive.
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			// Nothing is pushed after this call, so the wrapper returns 0 and the Lua caller
			// receives no values.
			obj.AddChildUIAnimatorPrefabEventInt(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the C# exception as a Lua error and returns its result code,
			// so the Lua caller sees an error raised by this call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildUISetChildSortingGroupOrder(IntPtr L)
	{
		try
		{
			// The receiver plus three integers. The sorting order arrives as a Lua number and is
			// truncated like the other integer slots.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// int and System.Int32 are the same type, so the mixed spellings in these wrappers
			// convert identically.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildUISetChildSortingGroupOrder(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildUISetChildSortingGroupLayer(IntPtr L)
	{
		try
		{
			// Two integers follow the receiver; the layer is passed as a number, not a name.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildUISetChildSortingGroupLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildDynamicGridCreateItems(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, receiver included.
			// widget:SetChildDynamicGridCreateItems(1, 10) gives 3, and adding a callback gives 4.
			int count = LuaDLL.lua_gettop(L);

			// Three slots select the two-integer overload with no per-item callback.
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildDynamicGridCreateItems(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				// CheckDelegate wraps the Lua function in slot 4 as an Action<int> so the widget
				// can call back into Lua with an int.
				System.Action<System.Int32> arg2 = (System.Action<System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
				obj.SetChildDynamicGridCreateItems(arg0, arg1, arg2);
				return 0;
			}

			// Reached for any other count, such as a call with only one integer (2 slots) or with
			// an extra trailing value (5 slots). luaL_throw raises the message as a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDynamicGridCreateItems");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildDynamicGridItem(IntPtr L)
	{
		try
		{
			// The receiver plus two integers that select the grid item to return.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildDynamicGridItem(arg0, arg1);
			// The looked-up item goes back to Lua as the single result; the return of 1 below must
			// match the one Push.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildDynamicGridJump(IntPtr L)
	{
		try
		{
			// The receiver, two integers and two floats. Any other count fails before conversion
			// begins.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// Slots 4 and 5 are read as floats and keep their fractions, unlike slots 2 and 3,
			// which are truncated.
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildDynamicGridJump(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildDynamicGridJumpPage(IntPtr L)
	{
		try
		{
			// Like SetChildDynamicGridJump, but with one float instead of two.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildDynamicGridJumpPage(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildLayoutGroupCreateItems(IntPtr L)
	{
		try
		{
			// Same overload dispatch as SetChildDynamicGridCreateItems: 3 slots for two integers,
			// 4 when a callback is added.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildLayoutGroupCreateItems(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				// The Lua function becomes an Action<int> callback for the layout group overload.
				System.Action<System.Int32> arg2 = (System.Action<System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
				obj.SetChildLayoutGroupCreateItems(arg0, arg1, arg2);
				return 0;
			}

			// Any count other than 3 or 4 ends here with a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildLayoutGroupCreateItems");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildLayoutGroupClearAllItems(IntPtr L)
	{
		try
		{
			// A single integer follows the receiver.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildLayoutGroupClearAllItems(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildLayoutGroupGridList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<VELNOZO.VELNOZOWidgetBase> o = obj.GetChildLayoutGroupGridList(arg0);
			// PushSealed returns the List as a C# object reference for Lua to index, not as a Lua
			// table.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildLayoutGroupGridItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// Two integers pick the item, and the widget found is the one value pushed back.
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildLayoutGroupGridItem(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildLayoutGroupAddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// The single integer is truncated from the Lua number before it is passed on.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildLayoutGroupAddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildLayoutGroupRemoveItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// Takes the same one-integer shape as SetChildLayoutGroupAddItem.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildLayoutGroupRemoveItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildCommonLayoutGroupWidgetList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The list comes back through PushSealed, the same way as GetChildLayoutGroupGridList.
			System.Collections.Generic.List<VELNOZO.VELNOZOWidgetBase> o = obj.GetChildCommonLayoutGroupWidgetList(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildCommonLayoutGroupWidgetItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// Two integers select the widget that becomes the sole return value.
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildCommonLayoutGroupWidgetItem(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildBlockLayoutGroupCreateItem(IntPtr L)
	{
		try
		{
			// Note the singular CreateItem. It takes exactly two integers and has no callback
			// overload.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildBlockLayoutGroupCreateItem(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildLayoutGroupBlockList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The returned list is pushed by its declared List type.
			System.Collections.Generic.List<VELNOZO.VELNOZOWidgetBase> o = obj.GetChildLayoutGroupBlockList(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildUIPolygonImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must be a Lua table of numbers; CheckNumberArray reads it into a float array
			// before the call.
			System.Single[] arg1 = ToLua.CheckNumberArray<System.Single>(L, 3);
			// The trailing float follows the array and keeps its fractional part.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildUIPolygonImage(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewInit(IntPtr L)
	{
		try
		{
			// Six slots: the receiver, an integer, a float, a boolean and two delegates.
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			// luaL_checkboolean requires an actual boolean in slot 4; nil or a number raises an
			// argument error instead of being read for truthiness.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			// Slots 5 and 6 are both turned into OnScrollItemTouch_Delegate, so the order of the
			// two Lua functions decides which parameter each fills.
			VELNOZO.OnScrollItemTouch_Delegate arg3 = (VELNOZO.OnScrollItemTouch_Delegate)ToLua.CheckDelegate<VELNOZO.OnScrollItemTouch_Delegate>(L, 5);
			VELNOZO.OnScrollItemTouch_Delegate arg4 = (VELNOZO.OnScrollItemTouch_Delegate)ToLua.CheckDelegate<VELNOZO.OnScrollItemTouch_Delegate>(L, 6);
			obj.SetChildScrollViewInit(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewCreateGrids(IntPtr L)
	{
		try
		{
			// The slot count picks the overload: 4 for three integers and 5 when a trailing
			// boolean is added.
			int count = LuaDLL.lua_gettop(L);

			// With four slots the three-integer overload runs and the optional boolean is not
			// passed.
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildScrollViewCreateGrids(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				// The fifth slot must be a real boolean for the four-argument overload.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SetChildScrollViewCreateGrids(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Any count other than 4 or 5 raises this error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildScrollViewCreateGrids");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewDelayCreateGrids(IntPtr L)
	{
		try
		{
			// Nine slots: the receiver, three integers, a float, an integer, two booleans and a
			// grid-creation delegate.
			ToLua.CheckArgsCount(L, 9);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			// Slot 5 is the only float here, and slot 6 returns to integer truncation.
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
			bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
			// The Lua function in slot 9 is wrapped as an OnScrollCreateGrid_Delegate and passed
			// as the final argument.
			VELNOZO.OnScrollCreateGrid_Delegate arg7 = (VELNOZO.OnScrollCreateGrid_Delegate)ToLua.CheckDelegate<VELNOZO.OnScrollCreateGrid_Delegate>(L, 9);
			obj.SetChildScrollViewDelayCreateGrids(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewStopGridCreate(IntPtr L)
	{
		try
		{
			// Only the receiver and one integer.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildScrollViewStopGridCreate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildScrollViewItemWidget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// Two integers select the item, and its widget is pushed as the one result.
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildScrollViewItemWidget(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildScrollViewItemComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// The string in slot 4 is forwarded unchanged, and the result is returned to Lua as a
			// UnityEngine.Component.
			System.String arg2 = ToLua.CheckString(L, 4);
			UnityEngine.Component o = obj.GetChildScrollViewItemComponent(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewSelectItem(IntPtr L)
	{
		try
		{
			// Six slots: two integers, then three booleans in slots 4 to 6.
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// Each of the three flags must be a Lua boolean; luaL_checkboolean does not accept
			// nil.
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
			obj.SetChildScrollViewSelectItem(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildScrollViewItemWidgets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<VELNOZO.VELNOZOWidgetBase> o = obj.GetChildScrollViewItemWidgets(arg0);
			// Like the other list getters, this returns a List of widgets instead of a Lua table.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewAutoSizeOption(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The boolean sits between two integer slots, so passing them in the wrong order fails
			// the type check.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildScrollViewAutoSizeOption(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewChangeItemList(IntPtr L)
	{
		try
		{
			// The receiver, three integer slots and a final boolean; slot 3's int and slot 4's
			// Int32 convert the same way.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildScrollViewChangeItemList(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewChangeItemListEx(IntPtr L)
	{
		try
		{
			// Like SetChildScrollViewChangeItemList, with one more integer inserted before the
			// boolean, giving six slots.
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			obj.SetChildScrollViewChangeItemListEx(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildScrollViewMoveItemToIndexPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// The float in slot 4 is the third argument of SetChildScrollViewMoveItemToIndexPos.
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			// The widget returns a Lua.TweenerProxy from this move.
			Lua.TweenerProxy o = obj.SetChildScrollViewMoveItemToIndexPos(arg0, arg1, arg2);
			// PushObject hands the proxy to Lua as the single return value, which matches the
			// return of 1.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
