public partial class VELNOZO_VELNOZOWidgetBaseWrap 
{
    /// <summary>
    /// Lua-callable wrapper that expects the stack to hold (widget, integer). It checks both
    /// values, forwards the integer to the widget's StopURLVideo and gives nothing back to Lua. The
    /// attribute marks the static method as a native callback, which ahead-of-time compiled Unity
    /// builds need before a managed method can be handed to the Lua runtime as a C function.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopURLVideo(System.IntPtr L)
	{
		try
		{
			// The count must match exactly. A colon call such as obj:StopURLVideo(1) puts the
			// widget in slot 1 and the number in slot 2, giving two. A dot call without self, or
			// one extra argument, fails here before the widget is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold a VELNOZOWidgetBase userdata. CheckObject performs that type test,
			// so the cast around it only restates the type it already returns.
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// Lua numbers arrive as double, and the explicit cast to Int32 drops any fraction
			// toward zero. For example, 3.9 becomes 3 and -0.5 becomes 0, so Lua callers should
			// pass whole numbers.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StopURLVideo(arg0);
			// A Lua C function returns how many results it leaves on the stack. Zero means the Lua
			// caller receives no values from this call.
			return 0;
		}
		catch(System.Exception e)
		{
			// Any C# exception raised by the checks or by the widget call is caught here and
			// passed to toluaL_exception rather than unwinding through native Lua code. Its return
			// value becomes this function's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Takes (widget, integer, function). The Lua function in slot 3 is converted to a
    /// UnityAction&lt;string&gt; and passed with the integer to the widget's
    /// SetURLVideoCompleteAction. Any later invocation of that delegate runs the Lua function with
    /// one string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoCompleteAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // CheckDelegate converts the Lua value in slot 3 into a delegate of exactly this
            // UnityAction<string> type. The type here must match the parameter of
            // SetURLVideoCompleteAction, so changing one side means changing the other.
            UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
            obj.SetURLVideoCompleteAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes (widget, integer, integer) and forwards both integers to SetURLVideoPathType in the
    /// same order they sit on the Lua stack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoPathType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // Each number is truncated on its own. For example, a call obj:SetURLVideoPathType(2,
            // 1.5) forwards 2 and 1.
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            obj.SetURLVideoPathType(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, boolean) and passes the flag, unchanged, to SetURLVideoLoop.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoLoop(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // The third slot is read with luaL_checkboolean rather than as a number, so a Lua
            // value of 1 or 0 here is not the same as true or false.
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.SetURLVideoLoop(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes (widget, integer, function). The function is converted to a two-parameter
    /// UnityAction&lt;string, bool&gt;, so when the widget invokes it, Lua receives a string
    /// followed by a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoPrepareAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // This delegate type differs from the one SetClipVideoPrepareAction uses further down,
            // which carries only the boolean. A Lua handler written for one cannot be reused for
            // the other without adjusting its parameters.
            UnityEngine.Events.UnityAction<System.String, System.Boolean> arg1 = (UnityEngine.Events.UnityAction<System.String, System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String, System.Boolean>>(L, 3);
            obj.SetURLVideoPrepareAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, number) and forwards the number, narrowed to float, to
    /// SetURLVideoSpped.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoSpped(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // Casting the Lua double to float keeps about seven significant digits. A value such
            // as 1.23456789 arrives as roughly 1.234568, and a magnitude beyond float range
            // becomes infinity.
            System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            obj.SetURLVideoSpped(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, function). The function is converted to a UnityAction&lt;string&gt;
    /// and handed to SetURLVideoErrorAction, the same stack layout as the complete, wait and downed
    /// handlers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoErrorAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
            obj.SetURLVideoErrorAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the same (widget, integer, function) layout as the error handler. It differs only in
    /// the widget method it calls, SetURLVideoWaitAction.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoWaitAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
            obj.SetURLVideoWaitAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes the same three-slot layout. The UnityAction&lt;string&gt; built from slot 3 goes to
    /// SetURLVideoDownedAction.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetURLVideoDownedAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
            obj.SetURLVideoDownedAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, boolean) and forwards both values to PlayClipVideo. The flag must be
    /// a real Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int PlayClipVideo(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.PlayClipVideo(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes only (widget, integer). No flag is read, so a call with a third argument is rejected
    /// by the count check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int PauseClipVideo(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PauseClipVideo(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes two slots, the same as PauseClipVideo, and forwards the integer to ContinueClipVideo.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ContinueClipVideo(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.ContinueClipVideo(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Unlike StopURLVideo, which takes two slots, this stop call needs three: the widget, an
    /// integer and a boolean. Lua code switching between the URL and clip variants must add or drop
    /// the flag.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int StopClipVideo(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.StopClipVideo(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes (widget, integer) and forwards the integer to PrepareClipVideo. It returns nothing to
    /// Lua, so any outcome has to come back through a handler set with SetClipVideoPrepareAction.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int PrepareClipVideo(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PrepareClipVideo(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes (widget, integer, number), the same layout as SetURLVideoSpped. The number is narrowed
    /// from double to float before it is forwarded.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetClipVideoSpped(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            obj.SetClipVideoSpped(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// The clip complete handler is a parameterless UnityAction, whereas the URL complete handler
    /// takes a string. A Lua function registered here is invoked with no arguments.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetClipVideoCompleteAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
            obj.SetClipVideoCompleteAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// The Lua function in slot 3 becomes a UnityAction&lt;bool&gt;, so it is invoked with a single
    /// boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetClipVideoPrepareAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction<System.Boolean> arg1 = (UnityEngine.Events.UnityAction<System.Boolean>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Boolean>>(L, 3);
            obj.SetClipVideoPrepareAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, function). The function becomes a UnityAction&lt;string&gt;, the
    /// same delegate shape the URL error handler uses.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetClipVideoErrorAction(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Events.UnityAction<System.String> arg1 = (UnityEngine.Events.UnityAction<System.String>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.String>>(L, 3);
            obj.SetClipVideoErrorAction(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, boolean) and forwards them to SetClipVideoLoop. Its layout mirrors
    /// SetURLVideoLoop.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int SetClipVideoLoop(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.SetClipVideoLoop(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// Takes (widget, integer, vector). The Vector3 in slot 3 is forwarded with the integer to
    /// SetChildLocalPosition.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// ToVector3 reads slot 3 as a UnityEngine.Vector3 value. It is a plain read, not a
			// Check call like the other slots use.
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildLocalPosition(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

   /// <summary>
   /// Takes (widget, integer) and returns one value. The Vector3 from GetChildLocalPosition is
   /// pushed onto the Lua stack.
   /// </summary>
   [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetChildLocalPosition(arg0);
			// Push converts the struct into its Lua representation. The following return of 1
			// tells Lua that exactly this one value is the call's result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots are required: the widget, an integer and three separate numbers. Lua can then set
	/// a position without building a vector. For example, obj:SetChildLocalPos(2, 10, 20, 0)
	/// forwards 2, 10f, 20f and 0f.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildLocalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The three coordinates are each read with luaL_checknumber and narrowed to float. A
			// missing or non-numeric coordinate stops the call before the widget is reached.
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildLocalPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, number) and forwards a single float to SetChildLocalPosX.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildLocalPosX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLocalPosX(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three-slot layout as SetChildLocalPosX. The float goes to SetChildLocalPosY.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildLocalPosY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetChildLocalPosY(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, vector), the same shape as SetChildLocalPosition, but calls
	/// SetChildPosition instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildPosition(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of GetChildLocalPosition that returns the Vector3 from GetChildPosition as the
	/// single Lua result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetChildPosition(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five-slot form of SetChildPosition. The integer and three separate numbers are forwarded as
	/// one int and three floats in stack order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.SetChildPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, vector). Slot 3 is read as a two-component Vector2 and forwarded to
	/// SetChildAnchoredPosition.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildAnchoredPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.SetChildAnchoredPosition(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one Vector2 to Lua, the value GetChildAnchoredPosition produces for the given
	/// integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildAnchoredPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 o = obj.GetChildAnchoredPosition(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, vector) and forwards a Vector3 read from slot 3 to
	/// SetChildAnchoredPosition3D.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildAnchoredPosition3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetChildAnchoredPosition3D(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one Vector3 to Lua from GetChildAnchoredPosition3D.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildAnchoredPosition3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetChildAnchoredPosition3D(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four slots rather than five, because only two numbers follow the integer. The floats are
	/// forwarded in stack order to SetChildAnchoredPos.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildAnchoredPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetChildAnchoredPos(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six slots are required: the widget, an integer, then four numbers. All four are narrowed to
	/// float and forwarded in stack order to SetChildUIScreenPosWithOffset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildUIScreenPosWithOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.SetChildUIScreenPosWithOffset(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, vector). The Vector2 in slot 3 is forwarded to SetChildUIScreenPos
	/// and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetChildUIScreenPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.SetChildUIScreenPos(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Vector2 in slot 3 but returns a Vector3. The single Lua result is whatever
	/// GetChildUIScreenPos2Local computes from the integer and that vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildUIScreenPos2Local(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			UnityEngine.Vector3 o = obj.GetChildUIScreenPos2Local(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses between two GetChildUIScreenPos overloads by the number of Lua arguments rather than
	/// by their types. Two slots call the one-argument overload and three slots call the overload
	/// with a boolean. Either branch returns one Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildUIScreenPos(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the index of the top stack slot, which at entry equals the argument
			// count including the widget. A call like obj:GetChildUIScreenPos(4, true) yields 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With two slots the boolean overload is not reachable. A nil passed as a third
			// argument still counts, so it lands in the three-slot branch and fails the boolean
			// check.
			if (count == 2)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 o = obj.GetChildUIScreenPos(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Vector3 o = obj.GetChildUIScreenPos(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any count other than two or three raises a Lua error carrying this message
				// instead of reaching either overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.GetChildUIScreenPos");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes (widget, integer, integer) and returns the Vector3 array from GetChildRTCorners as one
	/// Lua value. Both integers are truncated from Lua numbers before the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildRTCorners(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3[] o = obj.GetChildRTCorners(arg0,arg1);
			// The whole array is pushed as a single value, so Lua receives one result rather than
			// one per element.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
