/*
 * Turns Lua functions into CLR delegates, and hands delegates and type checks to the ToLua
 * runtime, for a fixed list of delegate signatures: a download callback, several Action and Func
 * shapes, a progress callback, pointer events, and list and grid view callbacks. Signatures come
 * with up to three methods: a Push that forwards a delegate to ToLua.Push, a factory that builds a
 * delegate from a LuaFunction and an optional LuaTable, and a Check that asks
 * TypeChecker.CheckDelegateType about a stack slot. Every factory follows one path: a null
 * function yields a do-nothing delegate; otherwise a fresh Event wrapper is built, bound to Call
 * or CallWithSelf by flag, and given the bound MethodInfo.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    //------------------------------------------------[delegate]------------------------------------------
    private void Push_Helpers_ResourceHelper_OnDownloadCallback(IntPtr L, Helpers.ResourceHelper.OnDownloadCallback o)
    {
        // Forwards o and L to ToLua.Push unchanged, with no null check here, so what a null o
        // turns into is left entirely to ToLua.Push.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnDownloadCallback from a Lua function; the four parameters (int, int, string,
    /// string) must match what the wrapper's Call and CallWithSelf accept, since both are bound to
    /// this delegate type by method group conversion.
    /// </summary>
    public Helpers.ResourceHelper.OnDownloadCallback Helpers_ResourceHelper_OnDownloadCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func still produces a usable delegate, so callers never receive null and can
        // invoke the result without a null check.
        if (func == null)
        {
            // The fallback ignores all four arguments and does nothing, so a download callback
            // built from a null function is silent rather than throwing.
            return delegate(int param0, int param1, string param2, string param3)
            {
            };
        }

        // flag alone decides whether self is used; when flag is false the self argument is never
        // read, even if it is not null.
        if (!flag)
        {
            // A new wrapper is allocated on every call, so two calls with the same func give
            // delegates with different targets; since delegate equality compares target and
            // method, removing one with -= will not match the other.
            Helpers_ResourceHelper_OnDownloadCallback_Event target = new Helpers_ResourceHelper_OnDownloadCallback_Event(func);

            // The method group conversion binds d to this particular target's Call, so invoking
            // d(a, b, c, e) runs target.Call(a, b, c, e).
            Helpers.ResourceHelper.OnDownloadCallback d = target.Call;
            // Stores the MethodInfo that d was bound to (here Call) on the wrapper, so the wrapper
            // holds a record of which of its two entry points the delegate uses.
            target.method = d.Method;
            return d;
        }
        else
        {
            // The two-argument constructor hands the LuaTable to the wrapper along with the
            // function, which the CallWithSelf path below relies on.
            Helpers_ResourceHelper_OnDownloadCallback_Event target = new Helpers_ResourceHelper_OnDownloadCallback_Event(func, self);

            // Binding to CallWithSelf instead of Call is the only difference from the branch
            // above; d.Method on the next line therefore names CallWithSelf.
            Helpers.ResourceHelper.OnDownloadCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Answers whether the value at stack position pos fits OnDownloadCallback; the whole decision
    /// is delegated to TypeChecker.
    /// </summary>
    private bool Check_Helpers_ResourceHelper_OnDownloadCallback(IntPtr L, int pos)
    {
        // The delegate type is passed as a Type object, so the checker compares against exactly
        // this closed signature, not a looser one.
        return TypeChecker.CheckDelegateType(typeof(Helpers.ResourceHelper.OnDownloadCallback), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_float(IntPtr L, Action<float> o)
    {
        // Same forwarding as the other Push methods, typed for Action<float>.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Example: System_Action_float(f, t, true) creates System_Action_float_Event(f, t), binds d to
    /// its CallWithSelf, sets target.method to that MethodInfo, and returns d; calling d(0.5f) then
    /// runs target.CallWithSelf(0.5f).
    /// </summary>
    public Action<float> System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op takes the single float and discards it.
            return delegate(float param0)
            {
            };
        }

        // With flag false, System_Action_float(f, t, false) behaves exactly like
        // System_Action_float(f, null, false), because t is never passed on.
        if (!flag)
        {
            System_Action_float_Event target = new System_Action_float_Event(func);

            Action<float> d = target.Call;
            // Recorded after binding, because d.Method is only known once the delegate exists.
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_float_Event target = new System_Action_float_Event(func, self);

            Action<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_float(IntPtr L, int pos)
    {
        // Result is whatever TypeChecker reports for pos against Action<float>.
        return TypeChecker.CheckDelegateType(typeof(Action<float>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_float_string_float(IntPtr L, Action<float, string, float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Three-parameter shape (float, string, float); argument order matters since the wrapper's
    /// Call is bound positionally.
    /// </summary>
    public Action<float, string, float> System_Action_float_string_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // All three arguments are dropped; nothing reaches Lua when func is null.
            return delegate(float param0, string param1, float param2)
            {
            };
        }

        if (!flag)
        {
            // Fresh wrapper for this call only; see the equality note on the first factory.
            System_Action_float_string_float_Event target = new System_Action_float_string_float_Event(func);

            Action<float, string, float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_float_string_float_Event target = new System_Action_float_string_float_Event(func, self);

            Action<float, string, float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_float_string_float(IntPtr L, int pos)
    {
        // Checks against Action<float, string, float>, so a delegate of a different float/string
        // order would not match this typeof.
        return TypeChecker.CheckDelegateType(typeof(Action<float, string, float>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_int_int(IntPtr L, Action<int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Two-int Action; same null, flag and binding rules as the factories above.
    /// </summary>
    public Action<int, int> System_Action_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Both int arguments are ignored by the fallback.
            return delegate(int param0, int param1)
            {
            };
        }

        if (!flag)
        {
            System_Action_int_int_Event target = new System_Action_int_int_Event(func);

            Action<int, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_int_Event target = new System_Action_int_int_Event(func, self);

            // Bound to CallWithSelf, so the LuaTable given to the constructor on the line above is
            // the one this delegate carries.
            Action<int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<int, int>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_int_float(IntPtr L, Action<int, float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Parameter order is int then float, distinct from Action&lt;float&gt; and Action&lt;int,
    /// int&gt;; each shape has its own wrapper type.
    /// </summary>
    public Action<int, float> System_Action_int_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(int param0, float param1)
            {
            };
        }

        if (!flag)
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func);

            // d.Method after this line refers to the wrapper's Call, which the next line records.
            Action<int, float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func, self);

            Action<int, float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_int_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<int, float>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_int_string_string(IntPtr L, Action<int, string, string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;int, string, string&gt;; the two strings stay in the order the caller passes them.
    /// </summary>
    public Action<int, string, string> System_Action_int_string_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Fallback drops the int and both strings.
            return delegate(int param0, string param1, string param2)
            {
            };
        }

        if (!flag)
        {
            System_Action_int_string_string_Event target = new System_Action_int_string_string_Event(func);

            Action<int, string, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_string_string_Event target = new System_Action_int_string_string_Event(func, self);

            Action<int, string, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_int_string_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<int, string, string>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_string_int_int(IntPtr L, Action<string, int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string, int, int&gt;, the mirror order of the int/string shape above; the two are
    /// distinct types and get distinct wrappers.
    /// </summary>
    public Action<string, int, int> System_Action_string_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(string param0, int param1, int param2)
            {
            };
        }

        if (!flag)
        {
            System_Action_string_int_int_Event target = new System_Action_string_int_int_Event(func);

            Action<string, int, int> d = target.Call;
            // Same record step as in every factory here, taken before d is returned.
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_int_int_Event target = new System_Action_string_int_int_Event(func, self);

            Action<string, int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_string_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, int, int>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_string_string_string(IntPtr L, Action<string, string, string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// All three parameters are strings; the fallback and both bound branches accept them in the
    /// same order.
    /// </summary>
    public Action<string, string, string> System_Action_string_string_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(string param0, string param1, string param2)
            {
            };
        }

        if (!flag)
        {
            System_Action_string_string_string_Event target = new System_Action_string_string_string_Event(func);

            Action<string, string, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_string_string_Event target = new System_Action_string_string_string_Event(func, self);

            Action<string, string, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_string_string_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, string, string>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_string_string_float(IntPtr L, Action<string, string, float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string, string, float&gt;; the float comes last, unlike the float-first shape
    /// earlier in this class.
    /// </summary>
    public Action<string, string, float> System_Action_string_string_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(string param0, string param1, float param2)
            {
            };
        }

        if (!flag)
        {
            System_Action_string_string_float_Event target = new System_Action_string_string_float_Event(func);

            Action<string, string, float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_string_float_Event target = new System_Action_string_string_float_Event(func, self);

            Action<string, string, float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_string_string_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, string, float>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_int_int_int_int(IntPtr L, Action<int, int, int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Four-int Action; the no-op fallback and both branches take exactly four ints.
    /// </summary>
    public Action<int, int, int, int> System_Action_int_int_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Ignores all four ints.
            return delegate(int param0, int param1, int param2, int param3)
            {
            };
        }

        if (!flag)
        {
            System_Action_int_int_int_int_Event target = new System_Action_int_int_int_int_Event(func);

            Action<int, int, int, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_int_int_int_Event target = new System_Action_int_int_int_int_Event(func, self);

            Action<int, int, int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_int_int_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<int, int, int, int>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_string_string_string_uint(IntPtr L, Action<string, string, string, uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The last parameter is uint, not int, so a delegate built elsewhere with an int fourth
    /// parameter is a different type and fails the matching Check.
    /// </summary>
    public Action<string, string, string, uint> System_Action_string_string_string_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Fallback accepts the three strings and the uint and does nothing with them.
            return delegate(string param0, string param1, string param2, uint param3)
            {
            };
        }

        if (!flag)
        {
            System_Action_string_string_string_uint_Event target = new System_Action_string_string_string_uint_Event(func);

            Action<string, string, string, uint> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_string_string_uint_Event target = new System_Action_string_string_string_uint_Event(func, self);

            Action<string, string, string, uint> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_string_string_string_uint(IntPtr L, int pos)
    {
        // typeof closes over the uint fourth parameter exactly.
        return TypeChecker.CheckDelegateType(typeof(Action<string, string, string, uint>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_string_UnityEngine_GameObject(IntPtr L, Action<string, UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string, GameObject&gt;; the GameObject is passed through to the bound Call or
    /// CallWithSelf as received.
    /// </summary>
    public Action<string, UnityEngine.GameObject> System_Action_string_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Neither the string nor the GameObject is touched by the fallback.
            return delegate(string param0, UnityEngine.GameObject param1)
            {
            };
        }

        if (!flag)
        {
            System_Action_string_UnityEngine_GameObject_Event target = new System_Action_string_UnityEngine_GameObject_Event(func);

            Action<string, UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_UnityEngine_GameObject_Event target = new System_Action_string_UnityEngine_GameObject_Event(func, self);

            Action<string, UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_string_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, UnityEngine.GameObject>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_UpdateSystem_UpdateDefines_OnDownloadProgress(IntPtr L, UpdateSystem.UpdateDefines.OnDownloadProgress o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnDownloadProgress from a Lua function; its five parameters are int, int, string,
    /// int, float, as the fallback below shows.
    /// </summary>
    public UpdateSystem.UpdateDefines.OnDownloadProgress UpdateSystem_UpdateDefines_OnDownloadProgress(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Fallback signature spells out the five parameters; it must match OnDownloadProgress
            // or this anonymous method would not convert.
            return delegate(int param0, int param1, string param2, int param3, float param4)
            {
            };
        }

        if (!flag)
        {
            UpdateSystem_UpdateDefines_OnDownloadProgress_Event target = new UpdateSystem_UpdateDefines_OnDownloadProgress_Event(func);

            UpdateSystem.UpdateDefines.OnDownloadProgress d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UpdateSystem_UpdateDefines_OnDownloadProgress_Event target = new UpdateSystem_UpdateDefines_OnDownloadProgress_Event(func, self);

            UpdateSystem.UpdateDefines.OnDownloadProgress d = target.CallWithSelf;
            // Records CallWithSelf as the bound method for this progress callback.
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_UpdateSystem_UpdateDefines_OnDownloadProgress(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UpdateSystem.UpdateDefines.OnDownloadProgress), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Func_int_string(IntPtr L, Func<int, string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func&lt;int, string&gt; returns a value, so unlike the Actions above its fallback must
    /// produce a result.
    /// </summary>
    public Func<int, string> System_Func_int_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(int param0)
            {
                // With a null func the returned delegate yields null for every int, so callers
                // must treat a null string as a possible result.
                return null;
            };
        }

        if (!flag)
        {
            System_Func_int_string_Event target = new System_Func_int_string_Event(func);

            // Call here must return string, since it is bound to a Func<int, string>.
            Func<int, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_int_string_Event target = new System_Func_int_string_Event(func, self);

            Func<int, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Func_int_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<int, string>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_UnityEngine_EventSystems_PointerEventData(IntPtr L, Action<UnityEngine.EventSystems.PointerEventData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action taking a PointerEventData; the event object is handed unchanged to Call or
    /// CallWithSelf.
    /// </summary>
    public Action<UnityEngine.EventSystems.PointerEventData> System_Action_UnityEngine_EventSystems_PointerEventData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Fallback receives the event data and discards it.
            return delegate(UnityEngine.EventSystems.PointerEventData param0)
            {
            };
        }

        if (!flag)
        {
            System_Action_UnityEngine_EventSystems_PointerEventData_Event target = new System_Action_UnityEngine_EventSystems_PointerEventData_Event(func);

            Action<UnityEngine.EventSystems.PointerEventData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_EventSystems_PointerEventData_Event target = new System_Action_UnityEngine_EventSystems_PointerEventData_Event(func, self);

            Action<UnityEngine.EventSystems.PointerEventData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_UnityEngine_EventSystems_PointerEventData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.EventSystems.PointerEventData>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2(IntPtr L, Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func that takes a LoopListView2 and an int and returns a LoopListViewItem2.
    /// </summary>
    public Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2> System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(SuperScrollView.LoopListView2 param0, int param1)
            {
                // With a null func every call returns null instead of an item, so code using the
                // result must handle a missing item.
                return null;
            };
        }

        if (!flag)
        {
            System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event target = new System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event(func);

            // Call must return LoopListViewItem2 for this binding to compile.
            Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event target = new System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event(func, self);

            Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_SuperScrollView_LoopListViewItem2_object(IntPtr L, Action<SuperScrollView.LoopListViewItem2, object> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action over an item and an untyped object; the object argument is passed on as object, with
    /// no cast here.
    /// </summary>
    public Action<SuperScrollView.LoopListViewItem2, object> System_Action_SuperScrollView_LoopListViewItem2_object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(SuperScrollView.LoopListViewItem2 param0, object param1)
            {
            };
        }

        if (!flag)
        {
            System_Action_SuperScrollView_LoopListViewItem2_object_Event target = new System_Action_SuperScrollView_LoopListViewItem2_object_Event(func);

            Action<SuperScrollView.LoopListViewItem2, object> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_SuperScrollView_LoopListViewItem2_object_Event target = new System_Action_SuperScrollView_LoopListViewItem2_object_Event(func, self);

            Action<SuperScrollView.LoopListViewItem2, object> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_SuperScrollView_LoopListViewItem2_object(IntPtr L, int pos)
    {
        // The object parameter is part of the checked type, so Action<LoopListViewItem2, string>
        // would not match.
        return TypeChecker.CheckDelegateType(typeof(Action<SuperScrollView.LoopListViewItem2, object>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2(IntPtr L, Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2> o)
    {
        // Forwards an Action<LoopListView2, LoopListViewItem2> to ToLua.Push; this signature has
        // only this Push method in the class.
        ToLua.Push(L, o);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem(IntPtr L, Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func over a LoopGridView and three ints returning a LoopGridViewItem.
    /// </summary>
    public Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate(SuperScrollView.LoopGridView param0, int param1, int param2, int param3)
            {
                // Null func yields a delegate whose result is always null, whatever the three ints
                // are.
                return null;
            };
        }

        if (!flag)
        {
            System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event target = new System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event(func);

            // d is bound to Call, which must accept the view and three ints and return an item.
            Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event target = new System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event(func, self);

            Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem(IntPtr L, Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action over a grid view and one of its items; same null, flag and binding rules as above.
    /// </summary>
    public Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem> System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Fallback ignores both the view and the item.
            return delegate(SuperScrollView.LoopGridView param0, SuperScrollView.LoopGridViewItem param1)
            {
            };
        }

        if (!flag)
        {
            System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event target = new System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event(func);

            Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event target = new System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event(func, self);

            Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    private bool Check_System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem>), L, pos);
    }

    //------------------------------------------------[delegate]------------------------------------------
    private void Push_System_Action_SuperScrollView_LoopGridView(IntPtr L, Action<SuperScrollView.LoopGridView> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Single-argument Action over a LoopGridView.
    /// </summary>
    public Action<SuperScrollView.LoopGridView> System_Action_SuperScrollView_LoopGridView(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The view argument is discarded by the fallback.
            return delegate(SuperScrollView.LoopGridView param0)
            {
            };
        }

        if (!flag)
        {
            System_Action_SuperScrollView_LoopGridView_Event target = new System_Action_SuperScrollView_LoopGridView_Event(func);

            Action<SuperScrollView.LoopGridView> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_SuperScrollView_LoopGridView_Event target = new System_Action_SuperScrollView_LoopGridView_Event(func, self);

            Action<SuperScrollView.LoopGridView> d = target.CallWithSelf;
            target.method = d.Method;
            // Returned delegate carries the wrapper built with func and self two lines up.
            return d;
        }
    }

    private bool Check_System_Action_SuperScrollView_LoopGridView(IntPtr L, int pos)
    {
        // Last check in the class, against Action<LoopGridView>; the answer comes entirely from
        // TypeChecker.
        return TypeChecker.CheckDelegateType(typeof(Action<SuperScrollView.LoopGridView>), L, pos);
    }
}
