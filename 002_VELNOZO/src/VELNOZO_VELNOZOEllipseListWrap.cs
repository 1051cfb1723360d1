/// <summary>
/// Exposes VELNOZO.VELNOZOEllipseList to Lua scripts through ToLua. Register names each method,
/// field and callback on the Lua side and maps it to one of the static wrappers here. Lua invokes a
/// wrapper with a raw state pointer. The wrapper reads the receiver from stack slot 1 and any
/// arguments from the slots after it, calls or reads the matching member of the list, pushes a
/// result when there is one, and returns how many values it pushed. Method wrappers check the
/// argument count and the receiver type first, while field getters and setters only cast what
/// ToObject returns. No state is kept between calls, and every wrapper catches exceptions and
/// reports them to Lua as errors.
/// </summary>
public class VELNOZO_VELNOZOEllipseListWrap
{
    /// <summary>
    /// Registers VELNOZOEllipseList with MonoBehaviour as its base, so Lua scripts also reach the
    /// members exposed for MonoBehaviour and its bases.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // BeginClass opens the registration scope that each RegFunction and RegVar call below adds
        // to, and EndClass closes it, so any new binding has to be placed between the two calls or
        // it will not belong to this class.
        L.BeginClass(typeof(VELNOZO.VELNOZOEllipseList), typeof(UnityEngine.MonoBehaviour));
        // Each string is the key Lua uses to find the method on an instance. Called with ':', the
        // instance arrives in stack slot 1, which every method wrapper below reads as the
        // receiver.
        L.RegFunction("GetItemByIndex", GetItemByIndex);
        L.RegFunction("GetItemWidgetByIndex", GetItemWidgetByIndex);
        L.RegFunction("JumpToIndex", JumpToIndex);
        L.RegFunction("ScrollToIndex", ScrollToIndex);
        L.RegFunction("SetTweenEndTime", SetTweenEndTime);
        L.RegFunction("SetSelectCBTime", SetSelectCBTime);
        L.RegFunction("CancelSelectCBTime", CancelSelectCBTime);
        L.RegFunction("StopAutoMove", StopAutoMove);
        L.RegFunction("GetNowTouchData", GetNowTouchData);
        L.RegFunction("IntializeEditor", IntializeEditor);
        // __eq is Lua's equality metamethod, so comparing two wrapped objects with == in Lua runs
        // op_Equality rather than a raw userdata comparison.
        L.RegFunction("__eq", op_Equality);
        // __tostring lets Lua's tostring and print describe the object through ToLua's shared
        // ToString wrapper instead of a bare userdata address.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // RegVar binds a field name to a getter and a setter pair: reading obj.m_MoveTime in Lua
        // calls get_m_MoveTime, and assigning to it calls set_m_MoveTime.
        L.RegVar("m_MoveTime", get_m_MoveTime, set_m_MoveTime);
        L.RegVar("m_Width", get_m_Width, set_m_Width);
        L.RegVar("m_Height", get_m_Height, set_m_Height);
        L.RegVar("m_CreateCount", get_m_CreateCount, set_m_CreateCount);
        L.RegVar("m_TouchSpeed", get_m_TouchSpeed, set_m_TouchSpeed);
        L.RegVar("m_Scroll_x", get_m_Scroll_x, set_m_Scroll_x);
        L.RegVar("m_ReparentBaseLine", get_m_ReparentBaseLine, set_m_ReparentBaseLine);
        L.RegVar("IsAutoCircle", get_IsAutoCircle, set_IsAutoCircle);
        L.RegVar("AutoCircleSpeed", get_AutoCircleSpeed, set_AutoCircleSpeed);
        // Callback fields are exposed exactly like plain fields, so a Lua assignment replaces the
        // stored delegate outright instead of adding another handler to it.
        L.RegVar("onScrollSelect", get_onScrollSelect, set_onScrollSelect);
        L.RegVar("onDragBegin", get_onDragBegin, set_onDragBegin);
        L.RegVar("onDrag", get_onDrag, set_onDrag);
        L.RegVar("onDragEnd", get_onDragEnd, set_onDragEnd);
        L.RegVar("onJumpEnd", get_onJumpEnd, set_onJumpEnd);
        L.RegVar("onJumpStart", get_onJumpStart, set_onJumpStart);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a LuaCSFunction callback, so ahead-of-time compiled builds
    /// can still call it from native Lua code.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetItemByIndex(System.IntPtr L)
    {
        try
        {
            // Exactly two values are required, the receiver and the index. Any other count raises
            // a Lua error before the list is touched.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // CheckObject raises a Lua error when slot 1 is not a VELNOZOEllipseList, which catches
            // a method call made with '.' instead of ':'.
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            // luaL_checknumber yields a double, and the cast truncates toward zero, so an index of
            // 2.9 becomes 2 and -0.5 becomes 0. A value that is not a number raises an argument
            // error instead.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.GameObject o = obj.GetItemByIndex(arg0);
            // GameObject is sealed, so PushSealed can attach GameObject's metatable directly
            // without looking up the runtime type of the result.
            LuaInterface.ToLua.PushSealed(L, o);
            // The return value tells Lua how many results this call left on the stack; here that
            // is one, the GameObject.
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetItemWidgetByIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // Same receiver check as GetItemByIndex, so a call made with '.' fails here before the
            // index is read.
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            VELNOZO.VELNOZOWidgetBase o = obj.GetItemWidgetByIndex(arg0);
            // Push, not PushSealed, because VELNOZOWidgetBase can have subclasses and the Lua side
            // should see the runtime type's members.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int JumpToIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.JumpToIndex(arg0);
            // Zero results are reported because JumpToIndex returns nothing, so the Lua call
            // evaluates to no values.
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ScrollToIndex(System.IntPtr L)
    {
        try
        {
            // Five slots are required: the receiver followed by the four arguments of
            // ScrollToIndex. Lua passes these positionally, in the same order as the C#
            // parameters.
            LuaInterface.ToLua.CheckArgsCount(L, 5);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            // Each of the three integer arguments is truncated toward zero, as the index is in
            // GetItemByIndex, so 1.5 arrives as 1.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            // The double from Lua is narrowed to float, so any digits beyond float precision are
            // lost before the list sees the value.
            float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
            obj.ScrollToIndex(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetTweenEndTime(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            // The value is narrowed from Lua's double to float before it reaches the list.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.SetTweenEndTime(arg0);
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetSelectCBTime(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            // The value is narrowed to float the same way as in SetTweenEndTime.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.SetSelectCBTime(arg0);
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CancelSelectCBTime(System.IntPtr L)
    {
        try
        {
            // Only the receiver is expected here, so passing any extra argument from Lua raises a
            // count error.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            obj.CancelSelectCBTime();
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StopAutoMove(System.IntPtr L)
    {
        try
        {
            // As with CancelSelectCBTime, the call takes nothing but the receiver.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            obj.StopAutoMove();
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetNowTouchData(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            UnityEngine.EventSystems.PointerEventData o = obj.GetNowTouchData();
            // PointerEventData is a plain managed object, not a UnityEngine.Object, so it is
            // pushed through PushObject, the general path for such values.
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int IntializeEditor(System.IntPtr L)
    {
        try
        {
            // Only the receiver is accepted, and nothing is pushed back afterwards.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList>(L, 1);
            obj.IntializeEditor();
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check. A value that is not a UnityEngine.Object fails this
            // cast with InvalidCastException, which the catch turns into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Because both operands are typed UnityEngine.Object, Unity's overloaded == is used.
            // It compares the underlying engine objects and treats a destroyed object as equal to
            // null, which plain reference identity would not do.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_MoveTime(System.IntPtr L)
    {
        // o is declared before the try so the catch can still pass it to toluaL_exception,
        // together with a message naming the field for the case where slot 1 did not hold an
        // object.
        object o = null;
        try
        {
            // Field accessors skip CheckArgsCount and CheckObject. ToObject reads slot 1 without a
            // type check, so a wrong type fails the cast on the next line, and a missing receiver
            // makes the field read throw. Both cases end up in the catch.
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_MoveTime;
            // lua_pushnumber takes a double, and widening the float to a double is exact, so Lua
            // sees the stored value unchanged.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoveTime on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_Width(System.IntPtr L)
    {
        object o = null;
        try
        {
            // Same unchecked read of the receiver as in get_m_MoveTime.
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_Width;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Width on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_Height(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_Height;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Height on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_CreateCount(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            int ret = obj.m_CreateCount;
            // Unlike the float fields, this int field is pushed with lua_pushinteger.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CreateCount on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_TouchSpeed(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_TouchSpeed;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TouchSpeed on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_Scroll_x(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_Scroll_x;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Scroll_x on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_ReparentBaseLine(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.m_ReparentBaseLine;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReparentBaseLine on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsAutoCircle(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            bool ret = obj.IsAutoCircle;
            // The bool goes to Lua as a true Lua boolean, so the Lua side can test it directly in
            // an if statement.
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAutoCircle on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AutoCircleSpeed(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float ret = obj.AutoCircleSpeed;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoCircleSpeed on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onScrollSelect(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnScrollSelectHandler ret = obj.onScrollSelect;
            // The stored delegate is handed to Lua through PushObject, the same general path used
            // for other values that are not UnityEngine.Object.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onScrollSelect on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onDragBegin(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnDragBeginHandler ret = obj.onDragBegin;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragBegin on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onDrag(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnDragHandler ret = obj.onDrag;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onDragEnd(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnDragEndHandler ret = obj.onDragEnd;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEnd on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onJumpEnd(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnStopEndHandler ret = obj.onJumpEnd;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onJumpEnd on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_onJumpStart(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            VELNOZO.VELNOZOEllipseList.OnStartHandler ret = obj.onJumpStart;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onJumpStart on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_MoveTime(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // Setters read the new value from slot 2, after the receiver in slot 1. Like the
            // getters, they do not check the argument count.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_MoveTime = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MoveTime on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_Width(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_Width = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Width on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_Height(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_Height = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Height on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_CreateCount(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // The number is truncated toward zero before it is stored, so assigning 3.7 from Lua
            // sets m_CreateCount to 3.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_CreateCount = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CreateCount on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_TouchSpeed(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_TouchSpeed = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TouchSpeed on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_Scroll_x(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // The value is narrowed from double to float before it is stored, as in the other
            // float setters.
            obj.m_Scroll_x = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Scroll_x on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_ReparentBaseLine(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_ReparentBaseLine = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReparentBaseLine on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsAutoCircle(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // luaL_checkboolean reads slot 2 into a C# bool before the field is assigned.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.IsAutoCircle = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAutoCircle on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_AutoCircleSpeed(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.AutoCircleSpeed = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoCircleSpeed on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onScrollSelect(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // CheckObject verifies that slot 2 holds an OnScrollSelectHandler before the
            // assignment below runs. A value of another type raises a Lua error and leaves the
            // field unchanged.
            VELNOZO.VELNOZOEllipseList.OnScrollSelectHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnScrollSelectHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnScrollSelectHandler>(L, 2);
            // Plain assignment replaces whatever handler was stored, so if two scripts set
            // onScrollSelect in turn, only the second handler remains.
            obj.onScrollSelect = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onScrollSelect on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onDragBegin(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // Slot 2 must hold an OnDragBeginHandler. The assignment then discards any handler
            // that was stored before.
            VELNOZO.VELNOZOEllipseList.OnDragBeginHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnDragBeginHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnDragBeginHandler>(L, 2);
            obj.onDragBegin = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragBegin on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onDrag(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // The same type check and whole-field replacement as the other callback setters,
            // applied here to the OnDragHandler field.
            VELNOZO.VELNOZOEllipseList.OnDragHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnDragHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnDragHandler>(L, 2);
            obj.onDrag = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onDragEnd(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // Slot 2 is checked as an OnDragEndHandler, and the previous handler is overwritten.
            VELNOZO.VELNOZOEllipseList.OnDragEndHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnDragEndHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnDragEndHandler>(L, 2);
            obj.onDragEnd = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEnd on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onJumpEnd(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // The onJumpEnd field is typed OnStopEndHandler, so that is the type slot 2 must hold
            // for the check to pass.
            VELNOZO.VELNOZOEllipseList.OnStopEndHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnStopEndHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnStopEndHandler>(L, 2);
            obj.onJumpEnd = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onJumpEnd on a nil value"); }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_onJumpStart(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            VELNOZO.VELNOZOEllipseList obj = (VELNOZO.VELNOZOEllipseList)o;
            // The onJumpStart field is typed OnStartHandler, so slot 2 is checked against that
            // type before the field is overwritten.
            VELNOZO.VELNOZOEllipseList.OnStartHandler arg0 = (VELNOZO.VELNOZOEllipseList.OnStartHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseList.OnStartHandler>(L, 2);
            obj.onJumpStart = arg0;
            return 0;
        }
        catch (System.Exception e) { return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onJumpStart on a nil value"); }
    }
}
