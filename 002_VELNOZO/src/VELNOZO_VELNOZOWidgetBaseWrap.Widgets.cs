/*
 * Exposes instance methods of VELNOZO.VELNOZOWidgetBase to Lua scripts through static callbacks
 * that receive the raw Lua state. Each callback checks how many values are on the Lua stack,
 * unwraps the widget from the first slot, converts each later slot to its C# parameter type, and
 * only then makes its one call into the widget, so a rejected argument stops the call before the
 * widget changes. The wrappers hold no state of their own and read everything from the stack of
 * the state they are given. Two of them pick between overloads by stack depth instead of a fixed
 * count. The calls cover star labels, slot items, image and material settings, and a mini-map.
 */
using System;
using LuaInterface;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Every wrapper in this class has the same shape. Slot 1 is the VELNOZOWidgetBase receiver, the
	/// rest are method arguments in order, and the return value is the number of results pushed,
	/// which is always 0 here. Any C# exception is turned into a Lua error by toluaL_exception, so
	/// it does not cross the native boundary.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFitterChangeActionByCloneGameChatNotify(IntPtr L)
	{
		try
		{
			// The count includes the receiver. A colon call such as
			// widget:SetFitterChangeActionByCloneGameChatNotify(1, fn) puts three values on the
			// stack, and so does the dot form
			// widget.SetFitterChangeActionByCloneGameChatNotify(widget, 1, fn).
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber yields a double, and the explicit cast to Int32 drops the fraction
			// toward zero, so 2.9 arrives as 2 and -1.5 as -1. A non-number in slot 2 raises a Lua
			// error instead.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// CheckDelegate turns the Lua function in slot 3 into a UnityAction taking two floats.
			// If the widget method's callback signature changes, this generic argument and the
			// cast must change with it so the delegate handed over has the parameters the method
			// expects.
			UnityEngine.Events.UnityAction<System.Single, System.Single> arg1 = (UnityEngine.Events.UnityAction<System.Single, System.Single>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single, System.Single>>(L, 3);
			// The widget method runs only after every slot has been read, so a failed check in any
			// slot leaves the widget untouched.
			obj.SetFitterChangeActionByCloneGameChatNotify(arg0, arg1);
			// Zero means nothing is pushed back, so a Lua caller that assigns the result gets nil.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The attribute marks this static method as a native callback of the LuaCSFunction type, which
	/// ahead-of-time compiled Unity builds need before native Lua code can call it. Each wrapper in
	/// this class carries it for that reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFitterChangeActionByCloneGameChatNotifyTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The pattern matches the two-float version above, but the delegate has three
			// parameters. The Lua function in slot 3 is therefore called with an integer followed
			// by two floats.
			UnityEngine.Events.UnityAction<System.Int32,System.Single, System.Single> arg1 = (UnityEngine.Events.UnityAction<System.Int32,System.Single, System.Single>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32,System.Single, System.Single>>(L, 3);
			obj.SetFitterChangeActionByCloneGameChatNotifyTwo(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JumpToAttachByCloneGameChatNotifyTwo(IntPtr L)
	{
		try
		{
			// Four slots: receiver, an integer, a string and a boolean.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// luaL_checkboolean needs an actual Lua boolean in slot 4. Passing nil or a number
			// raises an error instead of being read by Lua's truthiness rules.
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.JumpToAttachByCloneGameChatNotifyTwo(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFitterBeforeChangeActionByCloneGameChatNotifyTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// This callback takes four floats, so the Lua function given here is called with four
			// numbers, unlike the two- and three-parameter actions set by the wrappers above.
			UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single> arg1 = (UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single>>(L, 3);
			obj.SetFitterBeforeChangeActionByCloneGameChatNotifyTwo(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEnableLayoutByCloneGameChatNotifyTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must again be true or false, not just any truthy value.
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetEnableLayoutByCloneGameChatNotifyTwo(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildStarLabel(IntPtr L)
	{
		try
		{
			// Receiver plus two integers. For example, widget:SetChildStarLabel(4, 3.7) passes 4
			// as arg0 and 3 as arg1 after truncation.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildStarLabel(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildStarNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildStarNumber(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGroundStarNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildGroundStarNum(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSingleStar(IntPtr L)
	{
		try
		{
			// Three arguments follow the receiver: two integers, then a boolean that must be a
			// real Lua boolean.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildSingleStar(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSingleGroundStar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildSingleGroundStar(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildStarLabelWithTemp(IntPtr L)
	{
		try
		{
			// All three arguments are integers, and each goes through the same double-to-Int32
			// truncation.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildStarLabelWithTemp(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitChildSlotItem(IntPtr L)
	{
		try
		{
			// Eight stack values: the receiver plus seven arguments that mix integers and strings
			// and end with a 64-bit integer in slot 8.
			ToLua.CheckArgsCount(L, 8);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			System.String arg4 = ToLua.CheckString(L, 6);
			System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
			// tolua_checkint64 reads slot 8 as a 64-bit integer instead of casting a double to
			// Int32, so values beyond the 32-bit range reach the method whole.
			System.Int64 arg6 = LuaDLL.tolua_checkint64(L, 8);
			obj.InitChildSlotItem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitChildSlotBagGridIte(IntPtr L)
	{
		try
		{
			// The eight-slot layout matches InitChildSlotItem up to slot 5. Slots 6 to 8 here are
			// three booleans instead of a string, an integer and a 64-bit integer, so argument
			// lists built for one of these two calls do not fit the other.
			ToLua.CheckArgsCount(L, 8);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
			System.Boolean arg5 = LuaDLL.luaL_checkboolean(L, 7);
			System.Boolean arg6 = LuaDLL.luaL_checkboolean(L, 8);
			obj.InitChildSlotBagGridIte(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlotClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The Lua function in slot 3 is converted to VELNOZO.OnPointerEventDelegate, so it
			// receives whatever parameters that delegate type declares.
			VELNOZO.OnPointerEventDelegate arg1 = (VELNOZO.OnPointerEventDelegate)ToLua.CheckDelegate<VELNOZO.OnPointerEventDelegate>(L, 3);
			obj.SetChildSlotClick(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlotItemActiveByTag(IntPtr L)
	{
		try
		{
			// Five slots are needed because slot 2 carries the window object. The two integers and
			// the boolean therefore sit in slots 3 to 5.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// The owning Lua window is passed in as a second object. It must be a VELNOZOWindowLua,
			// or CheckObject raises an error before the widget is touched.
			Lua.VELNOZOWindowLua arg0 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildSlotItemActiveByTag(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlotItemText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.SetChildSlotItemText(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlotItemNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// As in SetChildSlotItemActiveByTag, slot 2 must hold a VELNOZOWindowLua, and the
			// three integer arguments follow in slots 3 to 5.
			Lua.VELNOZOWindowLua arg0 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildSlotItemNumber(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageIcon(IntPtr L)
	{
		try
		{
			// Instead of CheckArgsCount, the raw stack depth chooses the overload. Three values
			// call the two-argument SetChildCSImageIcon, and four add the boolean in slot 4.
			int count = LuaDLL.lua_gettop(L);

			// The depth alone decides the branch, so a call with three values where slot 3 is not
			// a string still enters this branch and then fails inside CheckString.
			if(count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				obj.SetChildCSImageIcon(arg0, arg1);
				return 0;
			}
			else if(count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildCSImageIcon(arg0, arg1, arg2);
				return 0;
			}

			// Any other depth, such as two or five values, reaches luaL_throw, which raises a Lua
			// error naming this method. Neither overload is called.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildCSImageIcon");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImage(IntPtr L)
	{
		try
		{
			// Five slots: receiver, an integer, two strings and a boolean.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildCSImage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// Two string arguments follow this integer, in slots 3 and 4.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.SetChildCSImageSprite(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageMatTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Slot 4 must hold a UnityEngine.Texture object rather than a string, unlike the
			// string slot before it.
			UnityEngine.Texture arg2 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 4);
			obj.SetChildCSImageMatTexture(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageMatTextureEx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			// CheckNumberArray converts the Lua table of numbers in slot 5 into an Int32 array for
			// the last parameter.
			System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
			obj.SetChildCSImageMatTextureEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageMatVector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Vector4 is a struct and is passed by value, so changes the widget makes to its
			// parameter are not seen through arg2 here.
			UnityEngine.Vector4 arg2 = ToLua.ToVector4(L, 4);
			obj.SetChildCSImageMatVector(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCSImageMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.SetChildCSImageMaterial(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitMiniMap(IntPtr L)
	{
		try
		{
			// InitMiniMap takes two arrays built from Lua tables: Vector3 values from slot 3
			// through CheckStructArray, and integers from slot 4 through CheckNumberArray.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3[] arg1 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 3);
			System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
			obj.InitMiniMap(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PaintMiniMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 holds the Vector3, which is passed between the two integer arguments.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.PaintMiniMap(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddMiniMapItem(IntPtr L)
	{
		try
		{
			// Six slots: receiver, two integers, a Vector3 in slot 4, then two more integers.
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			obj.AddMiniMapItem(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddMiniMapAssetItem(IntPtr L)
	{
		try
		{
			// The overload is again chosen by stack depth. Six values call the five-argument
			// AddMiniMapAssetItem, and seven add the boolean in slot 7.
			int count = LuaDLL.lua_gettop(L);

			// The first five arguments are read the same way in both branches. Only the trailing
			// boolean differs.
			if(count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				System.String arg4 = ToLua.CheckString(L, 6);
				obj.AddMiniMapAssetItem(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if(count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				System.String arg4 = ToLua.CheckString(L, 6);
				System.Boolean arg5 = LuaDLL.luaL_checkboolean(L, 7);
				obj.AddMiniMapAssetItem(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}

			// Depths other than six or seven raise this Lua error, and neither overload is called.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.AddMiniMapAssetItem");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearMiniMap(IntPtr L)
	{
		try
		{
			// Only the receiver and a single integer are expected here.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.ClearMiniMap(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RomoveMiniMapItem(IntPtr L)
	{
		try
		{
			// Receiver plus two integers, both truncated to Int32.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.RomoveMiniMapItem(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveMiniMapItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			// Slot 5 is narrowed from double to float and keeps only single precision. For
			// example, 0.1 arrives as the nearest float rather than the exact double.
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.MoveMiniMapItem(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveMiniMapCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			// System.Action takes no parameters, so the Lua function in slot 4 receives no
			// arguments when it is invoked.
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			// Slot 5 is narrowed to float, as with the last argument of MoveMiniMapItem.
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.MoveMiniMapCamera(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
