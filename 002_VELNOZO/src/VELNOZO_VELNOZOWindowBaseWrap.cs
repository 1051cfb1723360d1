// Generated from the built assembly in ToLua's wrap form: binds VELNOZO.VELNOZOWindowBase with its base, VELNOZO.VELNOZOWidgetBase.
public class VELNOZO_VELNOZOWindowBaseWrap
{
	/// <summary>
	/// Builds the Lua-side class table for VELNOZOWindowBase: each RegFunction pairs a Lua name
	/// with the static C# callback below, and each RegVar pairs a field or property name with its
	/// getter and setter callbacks.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing the base type links this class to the VELNOZOWidgetBase bindings, so a member
		// not registered here is looked up on the base class from Lua.
		L.BeginClass(typeof(VELNOZO.VELNOZOWindowBase), typeof(VELNOZO.VELNOZOWidgetBase));
		// The string is the name Lua scripts call; it must match exactly, because Lua lookups are
		// case-sensitive and no aliasing is done here.
		L.RegFunction("SetCustomSafeArea", new LuaInterface.LuaCSFunction(SetCustomSafeArea));
		L.RegFunction("GetWindowAnimationState", new LuaInterface.LuaCSFunction(GetWindowAnimationState));
		L.RegFunction("DoShowAnimation", new LuaInterface.LuaCSFunction(DoShowAnimation));
		L.RegFunction("DoShow", new LuaInterface.LuaCSFunction(DoShow));
		L.RegFunction("Show", new LuaInterface.LuaCSFunction(Show));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("DoCloseAnimation", new LuaInterface.LuaCSFunction(DoCloseAnimation));
		L.RegFunction("CancelKillSelf", new LuaInterface.LuaCSFunction(CancelKillSelf));
		L.RegFunction("VELNOZOClickEvent", new LuaInterface.LuaCSFunction(VELNOZOClickEvent));
		L.RegFunction("OnBoundEvents", new LuaInterface.LuaCSFunction(OnBoundEvents));
		L.RegFunction("UITransitionStart", new LuaInterface.LuaCSFunction(UITransitionStart));
		L.RegFunction("UITransitionExit", new LuaInterface.LuaCSFunction(UITransitionExit));
		L.RegFunction("UITransitionStop", new LuaInterface.LuaCSFunction(UITransitionStop));
		L.RegFunction("AddVisibleEventListener", new LuaInterface.LuaCSFunction(AddVisibleEventListener));
		// The Lua name is registered exactly as written here, so Lua code has to call
		// RemoveVisibleEventListen with this spelling.
		L.RegFunction("RemoveVisibleEventListen", new LuaInterface.LuaCSFunction(RemoveVisibleEventListen));
		// Maps Lua's == metamethod to op_Equality below, so comparisons between two wrapped
		// windows go through UnityEngine.Object equality instead of raw userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// Uses ToLua's shared string conversion for tostring() instead of a wrapper written for
		// this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A getter and setter pair makes the member readable and assignable from Lua as if it were
		// a plain field, for example window.WindowKillTime = 2.
		L.RegVar("WindowKillTime", new LuaInterface.LuaCSFunction(get_WindowKillTime), new LuaInterface.LuaCSFunction(set_WindowKillTime));
		L.RegVar("OnlyHideExitTween", new LuaInterface.LuaCSFunction(get_OnlyHideExitTween), new LuaInterface.LuaCSFunction(set_OnlyHideExitTween));
		L.RegVar("TweenUITransitionList", new LuaInterface.LuaCSFunction(get_TweenUITransitionList), new LuaInterface.LuaCSFunction(set_TweenUITransitionList));
		L.RegVar("TweenComponentTransitionList", new LuaInterface.LuaCSFunction(get_TweenComponentTransitionList), new LuaInterface.LuaCSFunction(set_TweenComponentTransitionList));
		L.RegVar("m_OnVisible", new LuaInterface.LuaCSFunction(get_m_OnVisible), new LuaInterface.LuaCSFunction(set_m_OnVisible));
		L.RegVar("specialPlatfromScreenFits", new LuaInterface.LuaCSFunction(get_specialPlatfromScreenFits), new LuaInterface.LuaCSFunction(set_specialPlatfromScreenFits));
		L.RegVar("applySafeArea", new LuaInterface.LuaCSFunction(get_applySafeArea), new LuaInterface.LuaCSFunction(set_applySafeArea));
		L.RegVar("adaptationRoots", new LuaInterface.LuaCSFunction(get_adaptationRoots), new LuaInterface.LuaCSFunction(set_adaptationRoots));
		L.RegVar("ForbidApplySafeArea", new LuaInterface.LuaCSFunction(get_ForbidApplySafeArea), new LuaInterface.LuaCSFunction(set_ForbidApplySafeArea));
		// No setter is passed, so this binding gives Lua code no way to assign IsKilling; it can
		// only be read.
		L.RegVar("IsKilling", new LuaInterface.LuaCSFunction(get_IsKilling), null);
		// Closes the class opened by BeginClass; registrations after this point would not belong
		// to this type.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback that native Lua code can invoke, which ahead-of-time
	/// compiled platforms need to build a native entry point for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCustomSafeArea(System.IntPtr L)
	{
		try
		{
			// SetCustomSafeArea is static, so there is no self argument: all five stack slots are
			// parameters, and any other argument count raises an error before anything is read.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			// luaL_checkboolean raises a Lua error if slot 1 is not a boolean instead of treating
			// other values as truthy.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			// Lua numbers arrive as double and are narrowed to float here, so a value such as 0.1
			// reaches the C# method only to float precision.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			VELNOZO.VELNOZOWindowBase.SetCustomSafeArea(arg0, arg1, arg2, arg3, arg4);
			// The return value is the count of results left on the Lua stack; zero means the Lua
			// caller gets nothing back.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception thrown while reading arguments or running the method is handed to
			// toluaL_exception, so it reaches Lua as an error instead of unwinding through the
			// native call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWindowAnimationState(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the window itself, is expected; Lua's method-call syntax
			// window:GetWindowAnimationState() supplies it as slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a VELNOZOWindowBase, so the call below
			// always has a receiver of the right type.
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			System.Int32 o = obj.GetWindowAnimationState();
			// The Int32 result is pushed as a Lua integer, and returning 1 tells Lua one result is
			// on the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoShowAnimation(System.IntPtr L)
	{
		try
		{
			// Same self-only pattern: the Lua call must be made with a colon, or slot 1 will not
			// hold the window and the count or type check fails.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			// Nothing is returned to Lua; any effect of the show animation lives on the C# object.
			obj.DoShowAnimation();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoShow(System.IntPtr L)
	{
		try
		{
			// A dot call such as window.DoShow() with no arguments fails this count check, because
			// the window must still be passed in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			obj.DoShow();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			// Show differs from DoShow in the shown code only in returning a boolean, which is
			// pushed back to the Lua caller.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			System.Boolean o = obj.Show();
			// The C# bool becomes a Lua boolean, so Lua code can branch on the result of Show
			// directly.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			// Close takes no parameters beyond the window itself, so any extra Lua argument makes
			// the count check raise an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoCloseAnimation(System.IntPtr L)
	{
		try
		{
			// Same pattern as the other self-only calls: one slot, type-checked, no result pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			obj.DoCloseAnimation();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelKillSelf(System.IntPtr L)
	{
		try
		{
			// CancelKillSelf is reached only through this binding call; the read-only IsKilling
			// property registered above can be read from Lua to see the window's killing state.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			obj.CancelKillSelf();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int VELNOZOClickEvent(System.IntPtr L)
	{
		try
		{
			// VELNOZOClickEvent is static, so both slots are string parameters and no window
			// object is passed.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckString raises an error when the slot does not hold a value ToLua accepts as a
			// string.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String o = VELNOZO.VELNOZOWindowBase.VELNOZOClickEvent(arg0, arg1);
			// The returned C# string is pushed back as a Lua string, giving Lua one result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnBoundEvents(System.IntPtr L)
	{
		try
		{
			// OnBoundEvents takes only the receiving window.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			obj.OnBoundEvents();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITransitionStart(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the window and an integer-like number identifying the
			// transition.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			// The double from Lua is cast to Int32 by truncation toward zero, so 2.7 becomes 2 and
			// -2.7 becomes -2 before UITransitionStart sees it.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UITransitionStart(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITransitionExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			// Same truncating conversion as in UITransitionStart: a Lua value of 1.9 reaches
			// UITransitionExit as 1.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UITransitionExit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITransitionStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			// Same two-slot check and truncating conversion as the other transition calls.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UITransitionStop(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddVisibleEventListener(System.IntPtr L)
	{
		try
		{
			// Slot 2 must be something ToLua can turn into a UnityAction<bool>, such as a Lua
			// function; otherwise CheckDelegate raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			UnityEngine.Events.UnityAction<System.Boolean> arg0 = (UnityEngine.Events.UnityAction<System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Boolean>>(L, 2);
			// The converted delegate is handed to the C# method, which then holds it and may call
			// it later with a bool argument.
			obj.AddVisibleEventListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveVisibleEventListen(System.IntPtr L)
	{
		try
		{
			// Takes the same two slots as AddVisibleEventListener: the window and a value
			// converted to UnityAction<bool>.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase>(L, 1);
			UnityEngine.Events.UnityAction<System.Boolean> arg0 = (UnityEngine.Events.UnityAction<System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Boolean>>(L, 2);
			// The delegate built from slot 2 is passed on as is; whether it matches one added
			// earlier is decided inside RemoveVisibleEventListen.
			obj.RemoveVisibleEventListen(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Lua passes both operands of == as slots 1 and 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a type check, so a nil slot becomes null; a wrapped
			// value that is not a UnityEngine.Object makes the cast throw, and that is reported
			// through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Comparing as UnityEngine.Object uses Unity's overloaded ==, which treats a destroyed
			// object as equal to null.
			bool o = arg0 == arg1;
			// The comparison result is returned to Lua as a boolean, which Lua uses as the result
			// of ==.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WindowKillTime(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can pass it on and tell a nil receiver
		// apart from other failures.
		object o = null;

		try
		{
			// ToObject does no type checking, so a nil receiver gives null here and the field
			// access below throws, which the catch reports.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 holds a wrapped object of another type, this cast throws
			// InvalidCastException, which is also reported through the catch.
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			System.Single ret = obj.WindowKillTime;
			// The float is widened to double for Lua, so a value stored as 0.1f comes back to Lua
			// as about 0.1000000015.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The receiver and this message are given to toluaL_exception so that, when o is null,
			// the error names WindowKillTime as the member indexed on nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WindowKillTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WindowKillTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// The assigned value is read from slot 2 because slot 1 holds the window; a non-number
			// raises an error before the field is touched.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WindowKillTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WindowKillTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnlyHideExitTween(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// The bool field is pushed as a Lua boolean, so true and false map directly between
			// the two sides.
			System.Boolean ret = obj.OnlyHideExitTween;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnlyHideExitTween on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnlyHideExitTween(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Assignment requires an actual Lua boolean in slot 2; nil or a number raises an error
			// instead of being coerced.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.OnlyHideExitTween = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnlyHideExitTween on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TweenUITransitionList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// The list is fetched from the window and pushed through ToLua's general object push,
			// so Lua receives it as a wrapped object.
			System.Collections.Generic.List<UIMotion.UITransition> ret = obj.TweenUITransitionList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TweenUITransitionList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TweenUITransitionList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Slot 2 must already be a wrapped List of UITransition; a Lua table is rejected by
			// CheckObject, and the window's list is replaced as a whole, not merged.
			System.Collections.Generic.List<UIMotion.UITransition> arg0 = (System.Collections.Generic.List<UIMotion.UITransition>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UIMotion.UITransition>>(L, 2);
			obj.TweenUITransitionList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TweenUITransitionList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TweenComponentTransitionList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Same pattern as TweenUITransitionList, for the second transition list.
			System.Collections.Generic.List<UIMotion.UITransition> ret = obj.TweenComponentTransitionList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TweenComponentTransitionList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TweenComponentTransitionList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Replaces the window's TweenComponentTransitionList with the list object passed from
			// Lua.
			System.Collections.Generic.List<UIMotion.UITransition> arg0 = (System.Collections.Generic.List<UIMotion.UITransition>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UIMotion.UITransition>>(L, 2);
			obj.TweenComponentTransitionList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TweenComponentTransitionList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_OnVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// The VisibleEvent object itself is pushed, so Lua works with the event instance
			// instead of a copy of its listeners.
			VELNOZO.VELNOZOWindowBase.VisibleEvent ret = obj.m_OnVisible;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnVisible on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_OnVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Assigning a different VisibleEvent swaps the whole event object on the window.
			VELNOZO.VELNOZOWindowBase.VisibleEvent arg0 = (VELNOZO.VELNOZOWindowBase.VisibleEvent)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWindowBase.VisibleEvent>(L, 2);
			obj.m_OnVisible = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnVisible on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_specialPlatfromScreenFits(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// The member name is registered to Lua exactly as spelled in C#, so scripts must use
			// specialPlatfromScreenFits as written.
			System.Collections.Generic.List<VELNOZO.SpecialPlatformScreenFit> ret = obj.specialPlatfromScreenFits;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index specialPlatfromScreenFits on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_specialPlatfromScreenFits(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Slot 2 must be a wrapped List of SpecialPlatformScreenFit; a Lua table is rejected
			// by CheckObject.
			System.Collections.Generic.List<VELNOZO.SpecialPlatformScreenFit> arg0 = (System.Collections.Generic.List<VELNOZO.SpecialPlatformScreenFit>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<VELNOZO.SpecialPlatformScreenFit>>(L, 2);
			obj.specialPlatfromScreenFits = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index specialPlatfromScreenFits on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_applySafeArea(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Reads the window's applySafeArea flag; the static ForbidApplySafeArea below is a
			// separate class-wide value.
			System.Boolean ret = obj.applySafeArea;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applySafeArea on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_applySafeArea(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Requires a real boolean in slot 2, the same as the other boolean setters.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.applySafeArea = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applySafeArea on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_adaptationRoots(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Pushes the window's list of RectTransform references as a single wrapped object.
			System.Collections.Generic.List<UnityEngine.RectTransform> ret = obj.adaptationRoots;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index adaptationRoots on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_adaptationRoots(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			// Replaces the window's adaptationRoots list with the wrapped list from slot 2.
			System.Collections.Generic.List<UnityEngine.RectTransform> arg0 = (System.Collections.Generic.List<UnityEngine.RectTransform>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.RectTransform>>(L, 2);
			obj.adaptationRoots = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index adaptationRoots on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForbidApplySafeArea(System.IntPtr L)
	{
		try
		{
			// ForbidApplySafeArea is static, so the getter ignores the stack and reads the
			// class-wide value, which is shared by every window.
			System.Boolean ret = VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ForbidApplySafeArea(System.IntPtr L)
	{
		try
		{
			// For a static field assignment Lua still passes the class table in slot 1, so the new
			// value is read from slot 2.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// The assignment changes the one class-wide value that every VELNOZOWindowBase reads,
			// not a field on a single window.
			VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsKilling(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Read-only property: this getter follows the same nil-receiver handling as the
			// instance getters, and Register provides no setter.
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWindowBase obj = (VELNOZO.VELNOZOWindowBase)o;
			System.Boolean ret = obj.IsKilling;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsKilling on a nil value");
		}
	}
}
