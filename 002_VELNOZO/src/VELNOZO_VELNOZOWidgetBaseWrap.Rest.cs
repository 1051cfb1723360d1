// Generated: the wrapper functions that Register names and no other part defines.
public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Lua calls this as widget:GetChildVELNOZOBaseItem(index), so slot 1 holds the widget and slot
	/// 2 the index. The MonoPInvokeCallback attribute keeps each static wrapper callable from
	/// native Lua code when the player is compiled ahead of time.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildVELNOZOBaseItem(System.IntPtr L)
	{
		try
		{
			// Exactly two values must be on the stack, self included; a dot call such as
			// widget.GetChildVELNOZOBaseItem(3) leaves only one and fails here before anything
			// runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold a VELNOZOWidgetBase, otherwise an argument error is raised and the
			// widget method is never reached.
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -2.9 becomes -2; NaN or a value beyond the Int32 range gives an unspecified
			// result under C#'s unchecked conversion.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOBaseItem o = obj.GetChildVELNOZOBaseItem(arg0);
			// The item goes back as the single result, and the 1 below tells Lua how many values
			// were pushed.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// A C# exception from any step is turned into a Lua error instead of crossing into
			// native code; every wrapper in this class ends with the same guard.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildSlowScrollClickAction(index, fn) with three values in all. Slot 3
	/// is turned into an OnPointer_VELNOZOBaseItem_Delegate, so the Lua function runs whenever C#
	/// invokes that delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlowScrollClickAction(System.IntPtr L)
	{
		try
		{
			// Arguments are read left to right after this count check, so a bad index fails before
			// the function in slot 3 is converted.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate arg1 = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)LuaInterface.ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			obj.SetChildSlowScrollClickAction(arg0, arg1);
			// Returning 0 tells Lua the call produced no results; a Lua caller that assigns the
			// result receives nil.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three-slot layout and the same delegate type for slot 3 as
	/// SetChildSlowScrollClickAction, but the converted delegate is handed to
	/// SetChildSlowScrollLongAction instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlowScrollLongAction(System.IntPtr L)
	{
		try
		{
			// Two or four values fail here; the index and the function cannot be given in any
			// other order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.OnPointer_VELNOZOBaseItem_Delegate arg1 = (VELNOZO.OnPointer_VELNOZOBaseItem_Delegate)LuaInterface.ToLua.CheckDelegate<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>(L, 3);
			obj.SetChildSlowScrollLongAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:RefreshSlowScrollAllItems(index): two values, the index truncated to Int32,
	/// and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshSlowScrollAllItems(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshSlowScrollAllItems(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildSlowScrollBindAction(index, fn). Slot 3 becomes an
	/// On_VELNOZOBaseItem_Bind_Delegate rather than the pointer delegate used by the two setters
	/// above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlowScrollBindAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.On_VELNOZOBaseItem_Bind_Delegate arg1 = (VELNOZO.On_VELNOZOBaseItem_Bind_Delegate)LuaInterface.ToLua.CheckDelegate<VELNOZO.On_VELNOZOBaseItem_Bind_Delegate>(L, 3);
			obj.SetChildSlowScrollBindAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. Both numeric slots are truncated independently, so
	/// widget:FreshChildSlowScrollItem(1.5, 7.9) reaches C# as (1, 7).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshChildSlowScrollItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.FreshChildSlowScrollItem(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. The first number is truncated to Int32 as usual, but slot 3 goes through
	/// tolua_checkint64 instead of luaL_checknumber and yields an Int64 directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshChildSlowScrollItemByGUID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// A plain Lua number above 2^53 is already rounded before it gets here, so an exact
			// large value has to arrive in a form that keeps all 64 bits.
			System.Int64 arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
			obj.FreshChildSlowScrollItemByGUID(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: four Int32 slots and then a boolean in slot 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshChildSlowScrollGrids(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// luaL_checkboolean accepts only true or false, so passing 0, 1 or nil here raises a
			// type error rather than being judged by Lua truthiness.
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.FreshChildSlowScrollGrids(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:GetChildSlowScrollItemById(a, b) with both numbers truncated; the
	/// VELNOZOBaseItem that C# returns is pushed back as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSlowScrollItemById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOBaseItem o = obj.GetChildSlowScrollItemById(arg0, arg1);
			// ToLua.Push wraps the returned object for Lua; the caller reads it as the call's only
			// return value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors GetChildSlowScrollItemById slot for slot, two truncated Int32 arguments and one
	/// VELNOZOBaseItem result; only the C# method it forwards to differs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSlowScrollItemByIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOBaseItem o = obj.GetChildSlowScrollItemByIndex(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, the widget and two Int32 slots, with no result pushed;
	/// widget:JumpChildSlowScrollItem(0, 4.5) reaches C# as (0, 4).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JumpChildSlowScrollItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.JumpChildSlowScrollItem(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values and no result; the single index is the only argument passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearChildSlowScrollItems(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ClearChildSlowScrollItems(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One of the few wrappers without a leading index: slot 2 is read by CheckDataProp with false
	/// as its third argument and handed straight to SetPropData.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPropData(System.IntPtr L)
	{
		try
		{
			// Exactly two values, so widget:SetPropData(index, prop) is rejected here even though
			// most neighbouring wrappers take an index first.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			Lua.DataProp arg0 = LuaInterface.ToLua.CheckDataProp(L, 2, false);
			obj.SetPropData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. Slot 2 is the usual truncated index and slot 3 goes through CheckDataProp with
	/// the same false flag as SetPropData.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildPropData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Lua.DataProp arg1 = LuaInterface.ToLua.CheckDataProp(L, 3, false);
			obj.SetChildPropData(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two truncated Int32 slots, then slot 4 read with ToVarObject, which accepts a
	/// Lua value of any kind as System.Object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildItemData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// No type is enforced by this wrapper for the data slot, so a mismatch can only
			// surface inside SetChildItemData.
			System.Object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
			obj.SetChildItemData(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like SetChildItemData without its first index: slot 2 is the Int32 and slot 3 any value read
	/// through ToVarObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetItemData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.SetItemData(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two ints and an Action&lt;Int32&gt; built from the Lua function in slot 4. The
	/// Int32 that C# returns is pushed with lua_pushinteger, so the caller gets one number back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCommonItemSign(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.Int32> arg2 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
			// The callback is stored in C# terms as a delegate; the returned number is the only
			// value this call gives Lua.
			System.Int32 o = obj.SetChildCommonItemSign(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:GetChildUILoopListView(index); the UILoopListView returned by C# is pushed
	/// as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUILoopListView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.UILoopListView o = obj.GetChildUILoopListView(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-value shape as GetChildUILoopListView, but the result Lua receives is a
	/// SuperScrollView.LoopListView2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildLoopListView2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SuperScrollView.LoopListView2 o = obj.GetChildLoopListView2(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the object pushed back is a VELNOZO.UILoopTreeView.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUILoopTreeView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.UILoopTreeView o = obj.GetChildUILoopTreeView(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The C# method returns a SuperScrollView.LoopGridView, so that is the type Lua receives here,
	/// not the VELNOZO.UILoopTreeView of the wrapper above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildLoopTreeView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SuperScrollView.LoopGridView o = obj.GetChildLoopTreeView(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildDropDownChangeAction(index, fn). Slot 3 becomes a
	/// UnityAction&lt;Int32&gt;, so the Lua function is later called with one number whenever C#
	/// invokes that action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownChangeAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<System.Int32> arg1 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 3);
			obj.SetChildDropDownChangeAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the string that C# returns is pushed with lua_pushstring as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildDropDownItemText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetChildDropDownItemText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same input and string output as GetChildDropDownItemText, forwarding to
	/// GetChildDropDownCaptionText.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildDropDownCaptionText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetChildDropDownCaptionText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildDropDownItemText(index, text); slot 3 must pass CheckString before
	/// SetChildDropDownItemText runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownItemText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildDropDownItemText(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same (index, text) pair as the item-text setter and forwards it to
	/// SetChildDropDownCaptionText.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownCaptionText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildDropDownCaptionText(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. Slot 3 is read by CheckStringArray as one System.String[], so every option
	/// arrives in a single value rather than as extra arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownOption(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// A call such as widget:SetChildDropDownOption(1, "a", "b") has four values and fails
			// the count check before this line.
			System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			obj.SetChildDropDownOption(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; unlike SetChildDropDownOption, slot 3 is one string rather than an array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddChildDropDownOption(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.AddChildDropDownOption(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, just the widget and the index, and no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownClearOption(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildDropDownClearOption(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with both numbers truncated, so widget:SetChildDropDownValue(2, 1.6) passes (2,
	/// 1).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildDropDownValue(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Int32 that C# returns is pushed with lua_pushinteger as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildDropDownValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.GetChildDropDownValue(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values and no result; only the index is forwarded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownShowList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildDropDownShowList(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-value shape as SetChildDropDownShowList, forwarding to SetChildDropDownHideList.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownHideList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildDropDownHideList(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two truncated Int32s. The result is another VELNOZOWidgetBase, on which Lua
	/// can call the same wrapped methods.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildDropDownItemWidget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildDropDownItemWidget(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildDropDownClickAction(index, fn); slot 3 becomes a parameterless
	/// UnityAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownClickAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			obj.SetChildDropDownClickAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout and delegate type as the click-action setter; only the C# target,
	/// SetChildDropDownSubmitAction, differs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownSubmitAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			obj.SetChildDropDownSubmitAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Third parameterless UnityAction setter with the same (index, fn) layout, forwarding to
	/// SetChildDropDownCancelAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDropDownCancelAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			obj.SetChildDropDownCancelAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two C# overloads share this one Lua entry and are told apart only by how many values arrive;
	/// the value types are not inspected to choose between them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildAnchors(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every value passed, self included, and an explicit trailing nil
			// still counts toward the total.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				// Four values select the (index, Vector2, Vector2) overload, with slots 3 and 4
				// read by ToVector2.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				obj.SetChildAnchors(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 6)
			{
				// Six values select the float form: index then four numbers, each narrowed from
				// double to Single, so 1e40 would become infinity.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.SetChildAnchors(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Any other count, such as five, ends here with an error naming the method, and
			// neither overload runs.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildAnchors");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildPivot(index, v); slot 3 is read as a Vector2 by ToVector2, and
	/// nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildPivot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.SetChildPivot(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; only the truncated index is forwarded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAsFirstSibling(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetAsFirstSibling(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-value shape as SetAsFirstSibling, forwarding to SetAsLastSibling.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAsLastSibling(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetAsLastSibling(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildText(index, text): three values, the text checked by CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildText(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values, three of them Int32, each truncated separately, so (1, 2.5, 0.9) reaches C# as
	/// (1, 2, 0).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildTextOverflow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildTextOverflow(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; the size in slot 3 is truncated, so 15.7 arrives as 15.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildTextFontSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildTextFontSize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is read as a UnityEngine.Color by ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTextColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.SetTextColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Color that C# returns is pushed with ToLua.Push as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTextColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color o = obj.GetTextColor(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. The number in slot 3 is narrowed from double to Single, so 0.1 becomes the
	/// nearest float, about 0.100000001.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTextAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetTextAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a Single in slot 3, narrowed the same way as in SetTextAlpha.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTextLineSpacing(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetTextLineSpacing(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 must be an actual boolean, so 1 or nil is rejected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildOutlineEnabled(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildOutlineEnabled(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; the Color in slot 3 comes from ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildOutlineColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.SetChildOutlineColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values. Slot 3 is read with tolua_checkint64, so SetRollNumText receives an Int64 and
	/// not a truncated Int32; 3000000000 would not fit in an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRollNumText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int64 arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 3);
			obj.SetRollNumText(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, a string in slot 3, then a boolean in slot 4 that must be true or false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRenderer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildSpriteRenderer(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, two strings in slots 3 and 4, and a boolean in slot 5. Swapping the two
	/// strings is not detected here, since both pass CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererWithBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildSpriteRendererWithBundle(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is read as a whole Color by ToColor, not as a single number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.SetChildSpriteRendererAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, a string in slot 3 and a truncated Int32 in slot 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererSortingLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildSpriteRendererSortingLayer(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values in the same (index, string, boolean) layout as SetChildSpriteRenderer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildIcon(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; unlike SetChildSpriteRendererAlpha, slot 3 here is one number narrowed to
	/// Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildIconAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildIconAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a Single in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildIconFillAmount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildIconFillAmount(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values. The Single result is widened to double by lua_pushnumber, so a stored 0.1f comes
	/// back as 0.100000001490116 rather than 0.1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildIconFillAmount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildIconFillAmount(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is a Color read by ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildIconColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.SetChildIconColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetChildActive(index, flag); the flag must be a real boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildActive(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Boolean result is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildActiveSelf(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.GetChildActiveSelf(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetChildActiveSelf, forwarding to GetChildActiveInHierarchy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildActiveInHierarchy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.GetChildActiveInHierarchy(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a Color in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.SetChildColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, both numbers truncated to Int32, and no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAni(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetProgressBarAni(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: three Int32s after the widget; the next three wrappers extend this list one
	/// slot at a time.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniWithTwoParams(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetProgressBarAniWithTwoParams(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: three Int32s, then a Single in slot 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniWithThreeParams(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetProgressBarAniWithThreeParams(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: the three-parameter layout plus a boolean in slot 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniWithFourParams(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.SetProgressBarAniWithFourParams(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven values: four Int32s, a Single in slot 6 and a boolean in slot 7, so the float sits one
	/// slot later than in SetProgressBarAniWithFourParams.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniWithFiveParams(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			obj.SetProgressBarAniWithFiveParams(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 becomes a UnityAction&lt;Single, Single&gt;, so the Lua function is
	/// called with two numbers when C# invokes it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniUpdateAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<System.Single, System.Single> arg1 = (UnityEngine.Events.UnityAction<System.Single, System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single, System.Single>>(L, 3);
			obj.SetProgressBarAniUpdateAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same delegate type as the update action, handed to SetProgressBarAniFinishAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetProgressBarAniFinishAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<System.Single, System.Single> arg1 = (UnityEngine.Events.UnityAction<System.Single, System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single, System.Single>>(L, 3);
			obj.SetProgressBarAniFinishAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values, four truncated Int32s after the widget.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildProgressOnTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildProgressOnTime(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values, three truncated Int32s after the widget.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildProgress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildProgress(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads keyed by argument count alone: 4, 5 or 6 values including self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonClickWithID(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				// Four values: index, slot 3 kept as a LuaFunction object rather than converted to
				// a delegate, and an Int32 in slot 4.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildButtonClickWithID(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add a boolean in slot 5 to the four-value form.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.SetChildButtonClickWithID(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				// Six values add an Int32 in slot 6 after the boolean, so that Int32 cannot be
				// supplied without the boolean.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.SetChildButtonClickWithID(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Three values, or seven and more, end here without calling any overload.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonClickWithID");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count: 3 values give (index, action), 4 add a boolean, 5 add an Int32 after it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonClickDown(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Slot 3 becomes a parameterless UnityAction in every branch.
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.SetChildButtonClickDown(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				// The boolean must be a real boolean; widget:SetChildButtonClickDown(1, fn, 1)
				// fails here.
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildButtonClickDown(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				// The Int32 exists only in this branch, so it cannot be given without the boolean
				// before it.
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildButtonClickDown(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Two values, or six and more, land here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonClickDown");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three count-selected forms as SetChildButtonClickDown, forwarding to
	/// SetChildButtonClickUp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonClickUp(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Three values: (index, action).
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.SetChildButtonClickUp(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// Four values add the boolean in slot 4.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildButtonClickUp(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add an Int32 in slot 5.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildButtonClickUp(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Reached for any count other than 3, 4 or 5.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonClickUp");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same 3, 4 or 5 value overload set as the click wrappers, forwarding to
	/// SetChildButtonPointEnterEvent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonPointEnterEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Three values: (index, action).
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.SetChildButtonPointEnterEvent(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// Four values add the boolean.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildButtonPointEnterEvent(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add the trailing Int32.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildButtonPointEnterEvent(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Counts outside 3 to 5 stop here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonPointEnterEvent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Identical overload set and argument order to the pointer-enter wrapper, forwarding to
	/// SetChildButtonPointExitEvent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonPointExitEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Three values: (index, action).
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.SetChildButtonPointExitEvent(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// Four values add the boolean.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildButtonPointExitEvent(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add the trailing Int32.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildButtonPointExitEvent(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Reached for any other count, with the method named in the message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonPointExitEvent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as widget:SetNameByIndex(index, text): three values, the text checked by CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNameByIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetNameByIndex(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a required boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonInteractable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildButtonInteractable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two booleans, each of which must be a real boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildButtonEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildButtonEnable(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both overloads take four values, so the count cannot choose; TypeChecker.CheckTypes tests
	/// slots 2 to 4 to pick one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SwitchChildParent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Tested first, so slot 3 holding a number selects the (index, index, flag) form.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Int32, System.Boolean>(L, 2))
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SwitchChildParent(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, UnityEngine.Transform, System.Boolean>(L, 2))
			{
				// Otherwise slot 3 must hold a Transform; CheckTypes reports a result rather than
				// raising, so a failed first test just falls through to this test.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SwitchChildParent(arg0, arg1, arg2);
				return 0;
			}
			// A four-value call matching neither type pattern, or any other count, ends here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SwitchChildParent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, string, boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LockAutoDestroyByCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.LockAutoDestroyByCache(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two truncated Int32s, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DelayDestoryItemsByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.DelayDestoryItemsByClonePool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, two strings in slots 3 and 4, then two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateCacheItemByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.CreateCacheItemByClonePool(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is converted to a GameLogic.CloneObjectDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoadFinishActionByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameLogic.CloneObjectDelegate arg1 = (GameLogic.CloneObjectDelegate)LuaInterface.ToLua.CheckDelegate<GameLogic.CloneObjectDelegate>(L, 3);
			obj.SetLoadFinishActionByClonePool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same delegate type as the load-finish setter, forwarded to
	/// SetRefreshFinishActionByClonePool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRefreshFinishActionByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameLogic.CloneObjectDelegate arg1 = (GameLogic.CloneObjectDelegate)LuaInterface.ToLua.CheckDelegate<GameLogic.CloneObjectDelegate>(L, 3);
			obj.SetRefreshFinishActionByClonePool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eleven values in this order: index, string, string, four Int32s, string, Single, boolean;
	/// the third string sits in slot 9 after the four numbers, so argument order matters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreatItemByClonePool(System.IntPtr L)
	{
		try
		{
			// There is no shorter overload, so every one of the ten arguments after self must be
			// given.
			LuaInterface.ToLua.CheckArgsCount(L, 11);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.String arg7 = LuaInterface.ToLua.CheckString(L, 9);
			System.Single arg8 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			System.Boolean arg9 = LuaInterface.LuaDLL.luaL_checkboolean(L, 11);
			obj.CreatItemByClonePool(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, the widget and one index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetItemsSiblingByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetItemsSiblingByClonePool(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetItemsActiveByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetItemsActiveByClonePool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.DeleteItemByClonePool(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is a string, whereas DeleteItemByClonePool takes an Int32 there.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByClonePoolByAttach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.DeleteItemByClonePoolByAttach(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; a UnityEngine.GameObject is pushed as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.GameObject o = obj.GetItemByClonePool(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; the result is a VELNOZOWidgetBase rather than the GameObject of
	/// GetItemByClonePool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemWidgetByClonePool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetItemWidgetByClonePool(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Twelve values: two Int32s, then nine arrays, each read whole by the matching Check*Array
	/// call: string[] twice, Int32[] twice, Single[] twice, string[], Single[] and bool[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreatItemByCloneListPool(System.IntPtr L)
	{
		try
		{
			// A missing array anywhere shifts every later slot, and the count check catches that
			// before any conversion runs.
			LuaInterface.ToLua.CheckArgsCount(L, 12);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String[] arg2 = LuaInterface.ToLua.CheckStringArray(L, 4);
			System.String[] arg3 = LuaInterface.ToLua.CheckStringArray(L, 5);
			System.Int32[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 6);
			System.Int32[] arg5 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 7);
			System.Single[] arg6 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 8);
			System.Single[] arg7 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 9);
			System.String[] arg8 = LuaInterface.ToLua.CheckStringArray(L, 10);
			System.Single[] arg9 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 11);
			System.Boolean[] arg10 = LuaInterface.ToLua.CheckBoolArray(L, 12);
			obj.CreatItemByCloneListPool(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshItemListByCloneGameChatNotify(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FreshItemListByCloneGameChatNotify(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, widget and index, forwarded to FreshContentSizeByCloneGameChatNotify.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshContentSizeByCloneGameChatNotify(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FreshContentSizeByCloneGameChatNotify(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-value shape again, forwarding to FreshByCloneGameChatNotify.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FreshByCloneGameChatNotify(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FreshByCloneGameChatNotify(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 must hold a RenderTexture, checked by CheckObject&lt;RenderTexture&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildRawImageTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.RenderTexture arg1 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject<UnityEngine.RenderTexture>(L, 3);
			obj.SetChildRawImageTexture(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values and no leading index: slot 2 is a string, then four parameterless UnityActions in
	/// slots 3 to 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetClickerEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			UnityEngine.Events.UnityAction arg2 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 4);
			UnityEngine.Events.UnityAction arg3 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 5);
			UnityEngine.Events.UnityAction arg4 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 6);
			obj.SetClickerEvent(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceLayoutRect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ForceLayoutRect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, forwarding to ForceLayoutHorizontal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceLayoutHorizontal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ForceLayoutHorizontal(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, forwarding to ForceLayoutVertical.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceLayoutVertical(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ForceLayoutVertical(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s, then a Single in slot 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSizeWithCurrentAnchors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildSizeWithCurrentAnchors(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s; the Single result is widened by lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildMinSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetChildMinSize(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Int32) input and Single output as GetChildMinSize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildPreferredSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetChildPreferredSize(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Third size getter with the same layout, forwarding to GetChildFlexibleSize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildFlexibleSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetChildFlexibleSize(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a required boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutGroupEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildLayoutGroupEnable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, boolean) layout, forwarding to SetChildContentSizeFitterEnable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildContentSizeFitterEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildContentSizeFitterEnable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result; only the index is forwarded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutGrouprLayoutVertical(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildLayoutGrouprLayoutVertical(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, forwarding to SetChildLayoutGroupLayoutHorizontal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutGroupLayoutHorizontal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildLayoutGroupLayoutHorizontal(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, forwarding to SetChildContentSizeFitterLayoutVertical.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildContentSizeFitterLayoutVertical(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildContentSizeFitterLayoutVertical(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, forwarding to SetChildContentSizeFitterLayoutHorizontal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildContentSizeFitterLayoutHorizontal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildContentSizeFitterLayoutHorizontal(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a required boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildLayoutElementEnable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is narrowed to Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementPreferredHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementPreferredHeight(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Single) layout, forwarding to SetChildLayoutElementPreferredWidth.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementPreferredWidth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementPreferredWidth(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Single) layout, forwarding to SetChildLayoutElementMinWidth.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementMinWidth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementMinWidth(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Single) layout, forwarding to SetChildLayoutElementMinHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementMinHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementMinHeight(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Single) layout, forwarding to SetChildLayoutElementflexibleHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementflexibleHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementflexibleHeight(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, Single) layout, forwarding to SetChildLayoutElementflexibleWidth.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLayoutElementflexibleWidth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLayoutElementflexibleWidth(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildToggle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildToggle(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Boolean result is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildToggle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.GetChildToggle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, three Singles, then a UnityAction&lt;Single&gt; built from the Lua
	/// function in slot 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSlider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Events.UnityAction<System.Single> arg4 = (UnityEngine.Events.UnityAction<System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single>>(L, 6);
			obj.SetChildSlider(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSliderRefresh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSliderRefresh(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same six-slot layout as SetChildSlider, forwarding to SetChildSliderInit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSliderInit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Events.UnityAction<System.Single> arg4 = (UnityEngine.Events.UnityAction<System.Single>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Single>>(L, 6);
			obj.SetChildSliderInit(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSliderValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSliderValue(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes the Lua.EnhancedScrollerLua the C# method returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildEnhanceScrollerLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Lua.EnhancedScrollerLua o = obj.GetChildEnhanceScrollerLua(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildWidgetBase(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildWidgetBase(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the widget itself is expected, so exactly one value is required; passing an index fails
	/// the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSelfWidgetBase(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildSelfWidgetBase();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; slot 2 is a GameObject checked by CheckObject&lt;GameObject&gt;, not an index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectWidgetBase(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			VELNOZO.VELNOZOWidgetBase o = obj.GetObjectWidgetBase(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven values: index, four Int32[] arrays in slots 3 to 6, and a string[] in slot 7.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCreatChildClonePrefab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 5);
			System.Int32[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 6);
			System.String[] arg5 = LuaInterface.ToLua.CheckStringArray(L, 7);
			obj.SetCreatChildClonePrefab(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, two Int32[] and a string[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCreatChildClonePrefabEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.String[] arg3 = LuaInterface.ToLua.CheckStringArray(L, 5);
			obj.SetCreatChildClonePrefabEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, a Single, then slot 4 checked against typeof(DG.Tweening.Ease) and cast
	/// to that enum.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartChildClonePrefabTween(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Ease arg2 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 4, typeof(DG.Tweening.Ease));
			obj.StartChildClonePrefabTween(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReleaseChildClonePrefab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ReleaseChildClonePrefab(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildCloneWidget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildCloneWidget(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five overloads chosen by a count of 5 to 9; each adds one trailing argument to the one
	/// before, in the order Int32, Single, Action, boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityCreateModel(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				// Base form: index, Int32, an Int32[] in slot 4, a string in slot 5.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				obj.SetChildSceneEntityCreateModel(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				// Adds an Int32 in slot 6.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.SetChildSceneEntityCreateModel(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				// Adds a Single in slot 7.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.SetChildSceneEntityCreateModel(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				// Adds a parameterless System.Action in slot 8.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Action arg6 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 8);
				obj.SetChildSceneEntityCreateModel(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9)
			{
				// Adds a boolean in slot 9; to reach it, every earlier optional slot must be
				// filled.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Action arg6 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 8);
				System.Boolean arg7 = LuaInterface.LuaDLL.luaL_checkboolean(L, 9);
				obj.SetChildSceneEntityCreateModel(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			// Fewer than five or more than nine values end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityCreateModel");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count: 3, 4 or 5 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityCreateObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Three values: (index, Int32).
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildSceneEntityCreateObject(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// Four values add a second Int32 in slot 4.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSceneEntityCreateObject(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add an Action<Int32> in slot 5.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Action<System.Int32> arg3 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 5);
				obj.SetChildSceneEntityCreateObject(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityCreateObject");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 3 values take (index, Int32[]), 4 add an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityAddModelBoxCollider(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				obj.SetChildSceneEntityAddModelBoxCollider(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				// Only this branch reads slot 4.
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSceneEntityAddModelBoxCollider(arg0, arg1, arg2);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityAddModelBoxCollider");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 5 values take (index, Vector2, Vector2, Int32[]), 6 add an Int32 in slot 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityAddBoxCollider(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 5);
				obj.SetChildSceneEntityAddBoxCollider(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.SetChildSceneEntityAddBoxCollider(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityAddBoxCollider");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityRemoveModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildSceneEntityRemoveModel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a required boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetVisible(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSceneEntitySetVisible(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSceneEntitySetOrder(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values, three Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetShaderRenderQueue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildSceneEntitySetShaderRenderQueue(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 3, 4 or 5: (index, Int32), then a Single, then a
	/// UnityAction&lt;Int32&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityPlayAnimation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildSceneEntityPlayAnimation(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// Slot 4 is narrowed from double to Single.
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSceneEntityPlayAnimation(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 becomes a UnityAction<Int32>, so the Lua function receives one number
				// when invoked.
				UnityEngine.Events.UnityAction<System.Int32> arg3 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 5);
				obj.SetChildSceneEntityPlayAnimation(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityPlayAnimation");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 2, 3 or 4: the index alone, then an Int32, then a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityFreezeAnimation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Two values: only the index.
				obj.SetChildSceneEntityFreezeAnimation(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Three values add an Int32.
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildSceneEntityFreezeAnimation(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// Four values add a Single.
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSceneEntityFreezeAnimation(arg0, arg1, arg2);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityFreezeAnimation");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSceneEntityFlipX(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same as the FlipX wrapper, forwarding to SetChildSceneEntityFlipY.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityFlipY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSceneEntityFlipY(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two booleans.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityFlipXY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildSceneEntityFlipXY(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s and a Vector3 read by ToVector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetEffectRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			obj.SetChildSceneEntitySetEffectRotation(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildSceneEntitySetRotation(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads, 5 or 6 values, both returning an Int32 that is pushed as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityPlayEffect(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
				// Five values give (index, Int32, Vector3, Vector3); the returned Int32 goes back
				// with lua_pushinteger.
				System.Int32 o = obj.SetChildSceneEntityPlayEffect(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
				// The six-value form adds a boolean.
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 o = obj.SetChildSceneEntityPlayEffect(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityPlayEffect");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: two Int32s, a string, two Vector3s; the Int32 result is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityPlayEffectOnActor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			System.Int32 o = obj.SetChildSceneEntityPlayEffectOnActor(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityStopEffectOnActor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSceneEntityStopEffectOnActor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 4 values (index, Color, Single) or 5 adding a parameterless Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityChangeColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSceneEntityChangeColor(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The Action exists only in the five-value branch.
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
				obj.SetChildSceneEntityChangeColor(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityChangeColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 7 values (index, Int32, Int32[], string, Single, Vector3) or 8 adding an
	/// Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityMount(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Vector3 arg5 = LuaInterface.ToLua.ToVector3(L, 7);
				obj.SetChildSceneEntityMount(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Vector3 arg5 = LuaInterface.ToLua.ToVector3(L, 7);
				System.Action arg6 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 8);
				obj.SetChildSceneEntityMount(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSceneEntityMount");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityUnMount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildSceneEntityUnMount(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildSceneEntitySetPosition(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector3; the C# method returns a Vector3, which is pushed as the
	/// one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityTransformPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 o = obj.SetChildSceneEntityTransformPosition(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector3, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildSceneEntitySetOffset(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityShowShadow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSceneEntityShowShadow(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string; a Transform is pushed as the result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntityGetSlotTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Transform o = obj.SetChildSceneEntityGetSlotTransform(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two strings.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetSlotIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SetChildSceneEntitySetSlotIcon(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSceneEntitySetScale(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSceneEntitySetFreeze(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSceneEntitySetFreeze(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 6 values (index, Vector2, Vector2, Single, Int32[]) or 7 adding an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildBoxColliderAdd(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 6);
				obj.SetChildBoxColliderAdd(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 6);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.SetChildBoxColliderAdd(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildBoxColliderAdd");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildBoxColliderRemove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildBoxColliderRemove(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count 5, 6 or 7: (index, Transform, Vector3[], Vector2[]), then a
	/// boolean, then a Single[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIFollowWorldTransformInitObj(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				// CheckStructArray reads slots 4 and 5 as arrays of Vector3 and Vector2.
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				obj.SetChildUIFollowWorldTransformInitObj(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.SetChildUIFollowWorldTransformInitObj(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single[] arg5 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 7);
				obj.SetChildUIFollowWorldTransformInitObj(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUIFollowWorldTransformInitObj");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same overload ladder as InitObj, but slot 3 is a Vector3 read by ToVector3 instead of a
	/// Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIFollowWorldTransformInitPos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				obj.SetChildUIFollowWorldTransformInitPos(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.SetChildUIFollowWorldTransformInitPos(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
				UnityEngine.Vector2[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single[] arg5 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 7);
				obj.SetChildUIFollowWorldTransformInitPos(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUIFollowWorldTransformInitPos");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIFollowWorldTransformStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildUIFollowWorldTransformStop(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eight values: index, two strings, Int32, Single, then two Action&lt;Int32&gt; callbacks in
	/// slots 7 and 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Action<System.Int32> arg5 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 7);
			System.Action<System.Int32> arg6 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 8);
			obj.SetChildSpine(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: two Int32s, a Single and an Action&lt;Int32&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpineAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 5);
			obj.SetChildSpineAnimation(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpineSkin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildSpineSkin(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two strings.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpineSlotAttachment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SetChildSpineSlotAttachment(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 4, 5 or 6: (index, Color, Single), then a second Single, then an Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpineFadeColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSpineFadeColor(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildSpineFadeColor(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.SetChildSpineFadeColor(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSpineFadeColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Ten values: index, Int32, Int32[], Int32, boolean, three Singles, boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragoneBoneImageTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 10);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			System.Boolean arg8 = LuaInterface.LuaDLL.luaL_checkboolean(L, 10);
			obj.SetChildDragoneBoneImageTarget(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eleven values: index, Int32, Single, Int32[], Int32, boolean, Single, boolean, Int32,
	/// Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragonTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 11);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.Boolean arg7 = LuaInterface.LuaDLL.luaL_checkboolean(L, 9);
			System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			System.Action arg9 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 11);
			obj.SetChildDragonTarget(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string; a Transform is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildDragonSlotTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Transform o = obj.GetChildDragonSlotTransform(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 becomes a UnityAction&lt;String&gt;, so the Lua function receives a
	/// string when invoked.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragonSlotAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
			obj.SetChildDragonSlotAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 3, 4 or 5: (index, Int32), then a Single, then a
	/// UnityAction&lt;Int32&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragonAnimationState(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetChildDragonAnimationState(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildDragonAnimationState(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Events.UnityAction<System.Int32> arg3 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 5);
				obj.SetChildDragonAnimationState(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDragonAnimationState");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, two strings, and an Action&lt;GameObject&gt; that receives a GameObject
	/// when invoked.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIAnimatorPrefabLoaderCreate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Action<UnityEngine.GameObject> arg3 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 5);
			obj.SetChildUIAnimatorPrefabLoaderCreate(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadLocalFileRawImageByWWW(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.LoadLocalFileRawImageByWWW(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, Int32, two strings, boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChildRawImageLoader(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.ChildRawImageLoader(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string[]; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildWidgetByData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.SetChildWidgetByData(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 is read by CheckDataPropArray.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitChildDataPropArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Lua.DataProp[] arg1 = LuaInterface.ToLua.CheckDataPropArray(L, 3);
			obj.InitChildDataPropArray(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s, then a DataProp via CheckDataProp with false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDataPropArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			Lua.DataProp arg2 = LuaInterface.ToLua.CheckDataProp(L, 4, false);
			obj.SetChildDataPropArray(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetChildDataPropArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ResetChildDataPropArray(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a DataProp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDataProp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Lua.DataProp arg1 = LuaInterface.ToLua.CheckDataProp(L, 3, false);
			obj.SetChildDataProp(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetChildDataProp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ResetChildDataProp(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 3 values (index, LuaTable) or 4 adding a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLuaTable(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// CheckLuaTable yields a LuaTable reference object rather than converting the
				// table's contents.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
				obj.SetChildLuaTable(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildLuaTable(arg0, arg1, arg2);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildLuaTable");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; slot 3 becomes an Action&lt;Int32, Int32, Int64&gt;, so the Lua function is
	/// later called with three numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetItemBasePointerEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Action<System.Int32, System.Int32, System.Int64> arg1 = (System.Action<System.Int32, System.Int32, System.Int64>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.Int64>>(L, 3);
			obj.SetItemBasePointerEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a VELNOZOItemGridView.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildItemGridView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOItemGridView o = obj.GetChildItemGridView(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index and three Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildRotation(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index and three Vector3s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildRotationEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			obj.SetChildRotationEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, string, Vector3, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayChildDOTween(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.PlayChildDOTween(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 2 to 5: the index, then a string, then an Int32, then a second Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOTweenAnimation_DOPlay(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildDOTweenAnimation_DOPlay(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetChildDOTweenAnimation_DOPlay(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildDOTweenAnimation_DOPlay(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildDOTweenAnimation_DOPlay(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOTweenAnimation_DOPlay");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 2 or 3: the index, optionally followed by a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOTweenAnimation_DOToggle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildDOTweenAnimation_DOToggle(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetChildDOTweenAnimation_DOToggle(arg0, arg1);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOTweenAnimation_DOToggle");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same (index, optional string) pair, forwarding to SetChildDOTweenAnimation_DOPause.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOTweenAnimation_DOPause(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildDOTweenAnimation_DOPause(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetChildDOTweenAnimation_DOPause(arg0, arg1);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOTweenAnimation_DOPause");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count 2 to 6: index; then a string; then an Int32; then a boolean; then a
	/// UnityAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOTweenAnimation_Listener(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildDOTweenAnimation_Listener(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetChildDOTweenAnimation_Listener(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildDOTweenAnimation_Listener(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.SetChildDOTweenAnimation_Listener(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				UnityEngine.Events.UnityAction arg4 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 6);
				obj.SetChildDOTweenAnimation_Listener(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOTweenAnimation_Listener");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a VELNOZOWidgetList.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildWidgetList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetList o = obj.GetChildWidgetList(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; slot 2 must be a Lua.VELNOZOWindowLua checked by CheckObject, not an index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetParentWindowLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			Lua.VELNOZOWindowLua arg0 = (Lua.VELNOZOWindowLua)LuaInterface.ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 2);
			obj.SetParentWindowLua(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSelfChildWithParentTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSelfChildWithParentTransform(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildWithParentTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildWithParentTransform(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildNewBieComponentId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildNewBieComponentId(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildWeakGuideComponentId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetChildWeakGuideComponentId(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, string, Single, UnityAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildTrendsTextPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Events.UnityAction arg3 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 5);
			obj.SetChildTrendsTextPlay(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildTrendsTextStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildTrendsTextStop(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values and no index: slot 2 is the boolean itself.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSelfActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSelfActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.GetChildGameObject(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a Lua.VELNOZOWindowLua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildWindowLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Lua.VELNOZOWindowLua o = obj.GetChildWindowLua(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, string, Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildWidgetMaterialFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildWidgetMaterialFloat(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, string, and a Vector4 read by ToVector4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildWidgetMaterialVector4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Vector4 arg2 = LuaInterface.ToLua.ToVector4(L, 4);
			obj.SetChildWidgetMaterialVector4(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the string result goes back with lua_pushstring.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildTextText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetChildTextText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, string, Single, boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildImageMaterial(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildImageMaterial(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildImageRaycast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildImageRaycast(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCanvasGroupRaycast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildCanvasGroupRaycast(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCanvasGroupAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildCanvasGroupAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eight overloads by count 2 to 9: the index, then up to four strings, then two booleans, then
	/// a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGradientColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Two values: the index alone.
				obj.SetChildGradientColor(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.SetChildGradientColor(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				// Four values: index and two strings.
				obj.SetChildGradientColor(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				obj.SetChildGradientColor(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				// Six values: index and four strings.
				obj.SetChildGradientColor(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				// Seven values add the first boolean.
				obj.SetChildGradientColor(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
				obj.SetChildGradientColor(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				// Nine values add a Single after both booleans.
				obj.SetChildGradientColor(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildGradientColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index and three Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildHSV(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildHSV(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildShaderEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildShaderEffect(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: two Int32s and two booleans; a Transform is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloneChildTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			UnityEngine.Transform o = obj.CloneChildTransform(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a VELNOZOEllipseList.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOEllipseList o = obj.GetChildList(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads, 3 or 4 values, both pushing the Lua.TweenerProxy that C# returns; the
	/// four-value form adds a DG.Tweening.TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDoMovePath(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				Lua.TweenerProxy o = obj.SetChildDoMovePath(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				DG.Tweening.TweenCallback arg2 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 4);
				Lua.TweenerProxy o = obj.SetChildDoMovePath(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDoMovePath");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads, 7 or 8 values: index, Vector3, two Vector2s, two Singles, optionally a
	/// TweenCallback; both push a TweenerProxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDoMovePathWithSlider(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				Lua.TweenerProxy o = obj.SetChildDoMovePathWithSlider(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 8)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
				UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				DG.Tweening.TweenCallback arg6 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 8);
				Lua.TweenerProxy o = obj.SetChildDoMovePathWithSlider(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDoMovePathWithSlider");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 4 values (index, Vector3, Single) or 5 adding a TweenCallback; both push a
	/// TweenerProxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOBlendableLocalMoveBy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOBlendableLocalMoveBy(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOBlendableLocalMoveBy(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOBlendableLocalMoveBy");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count 4, 5 or 6: (index, Vector3, Single), then a RotateMode, then a
	/// TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOBlendableLocalRotateBy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOBlendableLocalRotateBy(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is checked against typeof(DG.Tweening.RotateMode) and cast to that enum.
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)LuaInterface.ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				Lua.TweenerProxy o = obj.SetChildDOBlendableLocalRotateBy(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)LuaInterface.ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOBlendableLocalRotateBy(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOBlendableLocalRotateBy");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same 4 or 5 value pair as the local move-by wrapper, forwarding to
	/// SetChildDOBlendableMoveBy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOBlendableMoveBy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOBlendableMoveBy(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOBlendableMoveBy(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOBlendableMoveBy");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same 4, 5 or 6 value ladder as the local rotate-by wrapper, RotateMode included.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOBlendableRotateBy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOBlendableRotateBy(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)LuaInterface.ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				Lua.TweenerProxy o = obj.SetChildDOBlendableRotateBy(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)LuaInterface.ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOBlendableRotateBy(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOBlendableRotateBy");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 4 values (index, Vector3, Single) or 5 adding a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOBlendableScaleBy(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOBlendableScaleBy(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOBlendableScaleBy(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOBlendableScaleBy");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 4 values (index, Single, Single) or 5 adding a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOAnchorPosX(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPosX(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPosX(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOAnchorPosX");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as SetChildDOAnchorPosX, forwarding to SetChildDOAnchorPosY.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOAnchorPosY(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPosY(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPosY(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOAnchorPosY");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads with a Vector2 in slot 3 and a Single in slot 4, optionally a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOAnchorPos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPos(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPos(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOAnchorPos");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads with a Vector3 in slot 3 and a Single in slot 4, optionally a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOAnchorPos3D(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPos3D(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOAnchorPos3D(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOAnchorPos3D");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads with a Vector2 in slot 3 and a Single in slot 4, optionally a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOSizeDelta(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOSizeDelta(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOSizeDelta(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOSizeDelta");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads with a Color in slot 3 and a Single in slot 4, optionally a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDOGraphicColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOGraphicColor(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOGraphicColor(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOGraphicColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: two Int32s, then three Action&lt;Int32, Vector3&gt; callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitDragItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.Int32, UnityEngine.Vector3> arg2 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 4);
			System.Action<System.Int32, UnityEngine.Vector3> arg3 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 5);
			System.Action<System.Int32, UnityEngine.Vector3> arg4 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 6);
			obj.InitDragItem(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index and three Action&lt;Int32, Vector3&gt; callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitDragView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Action<System.Int32, UnityEngine.Vector3> arg1 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 3);
			System.Action<System.Int32, UnityEngine.Vector3> arg2 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 4);
			System.Action<System.Int32, UnityEngine.Vector3> arg3 = (System.Action<System.Int32, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector3>>(L, 5);
			obj.InitDragView(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values, four Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDragViewItemPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.AddDragViewItemPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDragViewItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetDragViewItem(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: two Int32s, two Action&lt;Int32, Vector2&gt; callbacks, then an Action&lt;Int32,
	/// Vector2, Single&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIDragEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.Int32, UnityEngine.Vector2> arg2 = (System.Action<System.Int32, UnityEngine.Vector2>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector2>>(L, 4);
			System.Action<System.Int32, UnityEngine.Vector2> arg3 = (System.Action<System.Int32, UnityEngine.Vector2>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector2>>(L, 5);
			System.Action<System.Int32, UnityEngine.Vector2, System.Single> arg4 = (System.Action<System.Int32, UnityEngine.Vector2, System.Single>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, UnityEngine.Vector2, System.Single>>(L, 6);
			obj.SetChildUIDragEvent(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildScreenPointToLocalPointRectangle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 o = obj.GetChildScreenPointToLocalPointRectangle(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Nine values: two Int32s, two Singles, two Vector3s, two Action&lt;VELNOZOWidgetBase&gt;
	/// callbacks; the Int32 result is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGenFlowObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 9);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			UnityEngine.Vector3 arg5 = LuaInterface.ToLua.ToVector3(L, 7);
			System.Action<VELNOZO.VELNOZOWidgetBase> arg6 = (System.Action<VELNOZO.VELNOZOWidgetBase>)LuaInterface.ToLua.CheckDelegate<System.Action<VELNOZO.VELNOZOWidgetBase>>(L, 8);
			System.Action<VELNOZO.VELNOZOWidgetBase> arg7 = (System.Action<VELNOZO.VELNOZOWidgetBase>)LuaInterface.ToLua.CheckDelegate<System.Action<VELNOZO.VELNOZOWidgetBase>>(L, 9);
			System.Int32 o = obj.SetChildGenFlowObj(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildStopFlowObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildStopFlowObj(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s and a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildFollowEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			obj.SetChildFollowEntity(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: two Int32s, a string, a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildFollowEntitySlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			obj.SetChildFollowEntitySlot(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven values: index, GameObject, Int32, Transform, two Vector3s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildFollowPointUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			UnityEngine.Vector3 arg5 = LuaInterface.ToLua.ToVector3(L, 7);
			obj.SetChildFollowPointUI(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, a Vector4, and an Action&lt;Boolean&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildScreenRangeShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
			System.Action<System.Boolean> arg2 = (System.Action<System.Boolean>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 4);
			obj.SetChildScreenRangeShow(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildShowEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetChildShowEffect(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: four Int32s and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildShowEffectEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.SetChildShowEffectEx(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count 9, 10 or 11: index, Int32, Int32[], Single, Int32, two Singles,
	/// Vector2; then a Single; then a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildModelCaptureImage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 9)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector2 arg7 = LuaInterface.ToLua.ToVector2(L, 9);
				obj.SetChildModelCaptureImage(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 10)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector2 arg7 = LuaInterface.ToLua.ToVector2(L, 9);
				System.Single arg8 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
				obj.SetChildModelCaptureImage(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else if (count == 11)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector2 arg7 = LuaInterface.ToLua.ToVector2(L, 9);
				System.Single arg8 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
				System.Boolean arg9 = LuaInterface.LuaDLL.luaL_checkboolean(L, 11);
				obj.SetChildModelCaptureImage(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildModelCaptureImage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildCaptureImageGray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildCaptureImageGray(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Twelve values: the eleven-value layout of SetChildModelCaptureImage plus a second boolean in
	/// slot 12.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildModelCaptureImageEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 12);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			UnityEngine.Vector2 arg7 = LuaInterface.ToLua.ToVector2(L, 9);
			System.Single arg8 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			System.Boolean arg9 = LuaInterface.LuaDLL.luaL_checkboolean(L, 11);
			System.Boolean arg10 = LuaInterface.LuaDLL.luaL_checkboolean(L, 12);
			obj.SetChildModelCaptureImageEx(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, string, two booleans.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildModelCaptureIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildModelCaptureIcon(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLineRendererPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.AddLineRendererPos(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s and a Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLineRendererPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
			obj.SetLineRendererPos(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveLineRendererPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveLineRendererPos(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Int32 result goes back with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLineRendererPositionCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.GetLineRendererPositionCount(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLineRendererPositionCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetLineRendererPositionCount(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDissolveFactor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetDissolveFactor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragZoomEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildDragZoomEnable(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildZoomLimit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildZoomLimit(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildZoomRate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildZoomRate(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildAutoDragZoomSmoothTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildAutoDragZoomSmoothTime(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSubOriginalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildSubOriginalPos(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSubOriginalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetChildSubOriginalPos(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Single result is widened by lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSubOriginalScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildSubOriginalScale(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: index, two Action&lt;Vector3, Vector3&gt;, then an Action taking two Vector3s
	/// and three Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragAndZoomEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> arg1 = (System.Action<UnityEngine.Vector3, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3, UnityEngine.Vector3>>(L, 3);
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> arg2 = (System.Action<UnityEngine.Vector3, UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3, UnityEngine.Vector3>>(L, 4);
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single> arg3 = (System.Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single>>(L, 5);
			obj.SetChildDragAndZoomEvent(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index and two Action&lt;Vector3&gt; callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragStartAndEndEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Action<UnityEngine.Vector3> arg1 = (System.Action<UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 3);
			System.Action<UnityEngine.Vector3> arg2 = (System.Action<UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 4);
			obj.SetChildDragStartAndEndEvent(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four overloads by count 3 to 6: (index, Vector2), then a Single, then a boolean, then an
	/// Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SubMoveToTargetPos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				obj.SubMoveToTargetPos(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SubMoveToTargetPos(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.SubMoveToTargetPos(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.SubMoveToTargetPos(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SubMoveToTargetPos");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four overloads by count 3 to 6: (index, Single), then a second Single, then a boolean, then
	/// an Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SubZoomToTargetScale(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SubZoomToTargetScale(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SubZoomToTargetScale(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.SubZoomToTargetScale(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
				obj.SubZoomToTargetScale(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SubZoomToTargetScale");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count 2 to 4: the index, then a Single, then an Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RevertSubPosAndScale(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.RevertSubPosAndScale(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.RevertSubPosAndScale(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				obj.RevertSubPosAndScale(arg0, arg1, arg2);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.RevertSubPosAndScale");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDragZoomTwoFingerMoveFlag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildDragZoomTwoFingerMoveFlag(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values, five Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUVImageFrameSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.SetChildUVImageFrameSprite(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: two Int32s, a Single, a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUVImageScrollSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			obj.SetChildUVImageScrollSprite(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUVImagePause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildUVImagePause(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: three Int32s and an Action&lt;Int32&gt;; the Int32 result is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGreateExpandUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 5);
			System.Int32 o = obj.SetChildGreateExpandUI(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: two Int32s and an Action&lt;Int32&gt;; the Int32 result is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGreateExpandUIEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.Int32> arg2 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
			System.Int32 o = obj.SetChildGreateExpandUIEx(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildRemoveExpandUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildRemoveExpandUI(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildRemoveExpandUIEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildRemoveExpandUIEx(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildExpandUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildExpandUI(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildExpandUIEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildExpandUIEx(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildGraphicRayCasterActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildGraphicRayCasterActive(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: 4 values (index, Single, Single) or 5 adding a TweenCallback; both push a
	/// TweenerProxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDoBrightness(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDoBrightness(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDoBrightness(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDoBrightness");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values; the Single result is widened by lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildTextureCompareValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetChildTextureCompareValue(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values, no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDrawBrushClear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildDrawBrushClear(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven values: index, two strings, a Vector2, two Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildDrawTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.SetChildDrawTexture(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values: index, a TweenCallback, then a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayDoTweenSequence(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.TweenCallback arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			obj.PlayDoTweenSequence(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, Single, two Vector3s, Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCurveAniPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
			obj.SetCurveAniPlay(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven values: index, Single, Int32, three Singles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulateDepth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.SetChildSimulateDepth(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulateDepthActiveUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSimulateDepthActiveUpdate(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Nine values: index, two Singles, Int32, two Singles, Vector2, Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 9);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			UnityEngine.Vector2 arg6 = LuaInterface.ToLua.ToVector2(L, 8);
			UnityEngine.Transform arg7 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 9);
			obj.SetChildSimulate3D(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: index, boolean, Single, two Colors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3DActiveCoverColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Color arg3 = LuaInterface.ToLua.ToColor(L, 5);
			UnityEngine.Color arg4 = LuaInterface.ToLua.ToColor(L, 6);
			obj.SetChildSimulate3DActiveCoverColor(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3DActiveUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildSimulate3DActiveUpdate(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a string; pushes a UnityEngine.Component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildSimulateTargetComponent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Component o = obj.GetChildSimulateTargetComponent(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four overloads by count 3 to 6: (index, boolean), then a Single, then a second Single, then
	/// a Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3DActiveDragMode(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildSimulate3DActiveDragMode(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetChildSimulate3DActiveDragMode(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SetChildSimulate3DActiveDragMode(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// Slot 6 must hold a Camera, checked by CheckObject<Camera>.
				UnityEngine.Camera arg4 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject<UnityEngine.Camera>(L, 6);
				obj.SetChildSimulate3DActiveDragMode(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSimulate3DActiveDragMode");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads by count 3 to 5: (index, boolean), then a Color, then a Single[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3DDragArea(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildSimulate3DDragArea(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 4);
				obj.SetChildSimulate3DDragArea(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 4);
				System.Single[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 5);
				obj.SetChildSimulate3DDragArea(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSimulate3DDragArea");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSimulate3DBaseScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildSimulate3DBaseScale(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: the index alone, or the index and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildClearTween(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildClearTween(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildClearTween(arg0, arg1);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildClearTween");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values: index and an Action&lt;Boolean&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTouchOverUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Action<System.Boolean> arg1 = (System.Action<System.Boolean>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 3);
			obj.SetTouchOverUI(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: two Int32s and three Vector3s; an EntitySystem.Entity is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLoadEntityOnUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			EntitySystem.Entity o = obj.SetChildLoadEntityOnUI(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values, two Int32s; pushes a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUIMapNodeLPositionById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 o = obj.GetChildUIMapNodeLPositionById(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four values, three Int32s; pushes a Vector3[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUIMapPathDataToNode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3[] o = obj.GetChildUIMapPathDataToNode(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five values: two Int32s, a Vector3[], an Int32; the Single result is widened by
	/// lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUIMapPathLengthByData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single o = obj.GetChildUIMapPathLengthByData(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six values: three Int32s and two Action&lt;Int32&gt; callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLoadUIMapDataById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 5);
			System.Action<System.Int32> arg4 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 6);
			obj.SetChildLoadUIMapDataById(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values; pushes a VELNOZOWidgetBase.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildUIMapNodeIconWidget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			VELNOZO.VELNOZOWidgetBase o = obj.GetChildUIMapNodeIconWidget(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIRoleFreshToward(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildUIRoleFreshToward(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three values with a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildUIRoleFlip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetChildUIRoleFlip(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
