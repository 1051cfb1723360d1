/*
 * Exposes child-level operations of a VELNOZOWidgetBase to Lua scripts as static native callbacks.
 * These cover dropdown and combo box hooks, scroll rect positions, canvas ordering, rect sizing
 * and anchoring, and URL video playback. Each callback checks how many values Lua passed, reads
 * the receiver and arguments off the Lua stack, forwards them to the matching instance method, and
 * pushes any result. Two of them choose an overload from the argument count alone. Any C#
 * exception thrown while reading or calling is caught and handed to toluaL_exception, and the
 * callbacks keep no state between calls.
 */
using System;
using LuaInterface;
using VELNOZO;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Every wrapper here follows one calling pattern: Lua stack index 1 is the VELNOZOWidgetBase
	/// receiver, index 2 is an integer child id, and the remaining slots are the method's own
	/// arguments in order. Each returns the number of values it pushed for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildDropDownLayoutedAction(IntPtr L)
	{
		// The try covers the stack reads as well as the call, so a C# exception from a check
		// helper or from the receiver's method reaches the catch below.
		try
		{
			// CheckArgsCount requires exactly three stack slots: receiver, child id and callback.
			// A missing or extra argument is rejected before anything is read.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 2.9 selects child 2 and -1.5 becomes -1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The Lua value at slot 3 is wrapped as a UnityAction taking two RectTransforms.
			// CheckDelegate returns a plain Delegate, so the cast on the next line restores the
			// static type the receiver's method expects.
			Delegate arg1 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform>>(L, 3);
			obj.SetChildDropDownLayoutedAction(arg0, (UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform>)arg1);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch(Exception e)
		{
			// The caught exception is turned into a Lua error by toluaL_exception, and its return
			// value is what this callback hands back to the Lua runtime.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same three-slot layout as the layouted-action wrapper above; only the delegate type
	/// differs, here a parameterless UnityAction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildDropDownCreatedAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			Delegate arg1 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			obj.SetChildDropDownCreatedAction(arg0, (UnityEngine.Events.UnityAction)arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses among four SetChildComboBoxInit overloads by argument count alone. Three slots pass
	/// only the Action&lt;int&gt;, and each extra slot adds the next callback in the fixed order
	/// Action&lt;bool&gt;, Func&lt;int, bool&gt;, Func&lt;bool&gt;. No types are tested before the
	/// branch is picked, so four arguments with a non-function fourth fail in CheckDelegate and
	/// never fall back to the three-argument form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboBoxInit(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which here is the number of
			// Lua arguments including the receiver at slot 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// With three slots only the Action<int> callback is forwarded, so the receiver's
				// shorter overload decides what happens to the callbacks it did not get.
				Delegate arg1 = ToLua.CheckDelegate<System.Action<int>>(L, 3);
				obj.SetChildComboBoxInit(arg0, (System.Action<int>)arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				Delegate arg1 = ToLua.CheckDelegate<System.Action<int>>(L, 3);
				// The fourth slot must hold something CheckDelegate can turn into an Action<bool>.
				Delegate arg2 = ToLua.CheckDelegate<System.Action<bool>>(L, 4);
				obj.SetChildComboBoxInit(arg0, (System.Action<int>)arg1, (System.Action<bool>)arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				Delegate arg1 = ToLua.CheckDelegate<System.Action<int>>(L, 3);
				Delegate arg2 = ToLua.CheckDelegate<System.Action<bool>>(L, 4);
				// The fifth slot becomes a Func<int, bool>, which the receiver can call with an
				// int to get a bool back.
				Delegate arg3 = ToLua.CheckDelegate<System.Func<int, bool>>(L, 5);
				obj.SetChildComboBoxInit(arg0, (System.Action<int>)arg1, (System.Action<bool>)arg2, (System.Func<int, bool>)arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				Delegate arg1 = ToLua.CheckDelegate<System.Action<int>>(L, 3);
				Delegate arg2 = ToLua.CheckDelegate<System.Action<bool>>(L, 4);
				Delegate arg3 = ToLua.CheckDelegate<System.Func<int, bool>>(L, 5);
				// With six slots every callback is supplied, in the same order as the smaller
				// branches plus a trailing Func<bool>.
				Delegate arg4 = ToLua.CheckDelegate<System.Func<bool>>(L, 6);
				obj.SetChildComboBoxInit(arg0, (System.Action<int>)arg1, (System.Action<bool>)arg2, (System.Func<int, bool>)arg3, (System.Func<bool>)arg4);
				return 0;
			}
			else
			{
				// Counts outside 3 to 6, such as 2 or 7, end here with a Lua error that names the
				// method. The return only passes back luaL_throw's result.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildComboBoxInit");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 3 is a second integer, truncated like the child id, and slot 4 must be something
	/// CheckStringArray can read as a string array. Both are forwarded unchanged, with no length or
	/// range check in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboBoxOption(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.String[] arg2 = ToLua.CheckStringArray(L, 4);
			obj.SetChildComboBoxOption(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboBoxSelect(IntPtr L)
	{
		try
		{
			// Child id and selection value are both Lua numbers truncated to Int32, so a selection
			// of 1.5 is forwarded as 1.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildComboBoxSelect(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The flag at slot 3 is read with luaL_checkboolean and passed straight to the receiver as its
	/// second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboBoxChangeShow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildComboBoxChangeShow(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same child id plus flag layout as SetChildComboBoxChangeShow, forwarded to a different
	/// receiver method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollRectEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildScrollRectEnable(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver and child id, two slots in all, and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStopChildScrollRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetStopChildScrollRect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the setters, this one returns a value. The Single from the receiver is pushed as a
	/// Lua number, and returning 1 tells Lua there is one result on the stack. The boolean at slot
	/// 3 is forwarded as the method's second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildScrollRectNormalizedPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			System.Single o = obj.GetChildScrollRectNormalizedPosition(arg0, arg1);
			// Widening the float to a Lua double keeps its float rounding, so 0.1f arrives in Lua
			// as about 0.100000001.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of the getter above: the same child id and boolean sit in slots 2 and 3, with
	/// the float to store in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollRectNormalizedPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// Narrowing the Lua double to float can lose digits; 0.123456789 becomes about
			// 0.12345679.
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildScrollRectNormalizedPosition(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs all seven slots: child id, three floats, an integer and an Action. The numbers are
	/// narrowed or truncated as in the wrappers above, and this wrapper hands the Action to the
	/// receiver without calling it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollRectNormalizedPosTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			Delegate arg5 = ToLua.CheckDelegate<System.Action>(L, 7);
			obj.SetChildScrollRectNormalizedPosTo(arg0, arg1, arg2, arg3, arg4, (System.Action)arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTargetCellPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// StackTraits<Vector3Int>.Check reads slot 3 as a Vector3Int value and passes it on as
			// the target cell.
			UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			obj.SetChildTargetCellPos(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetCanvasIndex and SetCanvasLayerOrder below share the same layout: two integers after the
	/// receiver, both truncated from Lua numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCanvasIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetCanvasIndex(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCanvasLayerOrder(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetCanvasLayerOrder(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three integers after the receiver, each truncated toward zero, and forwards them in
	/// stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildCanvas(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same slot count as SetChildCanvas, but slot 3 is read with CheckString, so a string
	/// stands where SetChildCanvas expects its second integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildCanvasEx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildCanvasEx(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the child id and forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildRemoveCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildRemoveCanvas(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's Int32 array back to Lua through ToLua.Push as one value, which is why
	/// the return is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32[] o = obj.GetChildCanvas(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads two floats after the child id, each narrowed from a Lua double, and forwards them in
	/// stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSizeDelta(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildSizeDelta(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same as SetChildSizeDelta but with an extra integer in slot 3, which shifts the two floats
	/// to slots 4 and 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSizeDeltaEx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildSizeDeltaEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This getter and the three after it share one shape: receiver and child id in, one float
	/// pushed out as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildSizeDeltaX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildSizeDeltaX(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildSizeDeltaY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildSizeDeltaY(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildRectWidth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildRectWidth(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildRectHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildRectHeight(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes four floats after the child id in slots 3 to 6. SetChildAttachRectOffset below uses
	/// the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildRectByStretch(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			obj.SetChildRectByStretch(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAttachRectOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			obj.SetChildAttachRectOffset(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks between two overloads by count: six slots pass four floats, and seven add a trailing
	/// integer truncated from slot 7. Any other count reaches the throw below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAttachRectThreeOffset(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				obj.SetChildAttachRectThreeOffset(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
				obj.SetChildAttachRectThreeOffset(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Any count other than 6 or 7 becomes a Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildAttachRectThreeOffset");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the child id; nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FreshChildLayoutRectThree(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.FreshChildLayoutRectThree(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs seven slots: child id, a second integer, then four floats, forwarded in stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayoutRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			obj.SetLayoutRect(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// After the child id come string, string, boolean, string in that fixed order. A Lua call that
	/// moves the boolean is rejected by the check for whichever slot receives the wrong kind of
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayURLVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			System.String arg4 = ToLua.CheckString(L, 6);
			obj.PlayURLVideo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// PauseURLVideo and ContinueURLVideo below both take only the child id and return nothing to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseURLVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.PauseURLVideo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContinueURLVideo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase obj = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.ContinueURLVideo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
