/*
 * Builds C# delegates of fixed types from Lua functions, with one factory method per delegate
 * type. Each type also gets a Check_ method, which asks TypeChecker whether a Lua stack slot holds
 * that type, and a Push_ method, which forwards such a delegate to ToLua.Push. Every factory
 * follows one path: a null function yields a do-nothing delegate. Otherwise a type-specific _Event
 * wrapper is built around the function, alone or with a self table as flag selects, and its Call
 * or CallWithSelf becomes the returned delegate. The wrapper's method field is filled from that
 * delegate before return. The methods keep no shared state, so they can be called in any order.
 */
using System;
using LuaInterface;

/// <summary>
/// Generated: the factory, Check_ and Push_ methods of the delegate types that Register names and no other part defines.
/// </summary>
public partial class DelegateFactory {
    /// <summary>
    /// The parameters match DelegateCreate, and the return type is a delegate class deriving from
    /// Delegate, so by return covariance this method can be bound as a DelegateCreate. func is the
    /// Lua function to forward to, self is a table, and flag alone decides whether self is used.
    /// </summary>
    public VELNOZO.OnComboSubItemClickDelegate VELNOZO_OnComboSubItemClickDelegate(LuaFunction func, LuaTable self, bool flag) {
        // With no function there is nothing to forward to, so a no-op delegate of the right shape
        // is returned and self and flag are not looked at. Invoking it with any
        // VELNOZOComboSubItem, null included, does nothing.
        if (func == null) {
            return delegate(VELNOZO.VELNOZOComboSubItem param0) {
            };
        }

        // flag false: the wrapper is given only func and the delegate is bound to Call, so a
        // non-null self passed in is dropped.
        if (!flag) {
            VELNOZO_OnComboSubItemClickDelegate_Event target = new VELNOZO_OnComboSubItemClickDelegate_Event(func);
            // Method group conversion makes a new delegate whose target is this wrapper instance,
            // so two calls with the same func give two distinct wrappers and delegates.
            VELNOZO.OnComboSubItemClickDelegate d = target.Call;
            // Stores the MethodInfo of the bound method, Call here, on the wrapper; it is read
            // from d, so this step must come after d is created and before d is returned.
            target.method = d.Method;
            return d;
        } else {
            // flag true: self is handed to the wrapper as well and CallWithSelf is bound instead
            // of Call; the same method bookkeeping follows.
            VELNOZO_OnComboSubItemClickDelegate_Event target = new VELNOZO_OnComboSubItemClickDelegate_Event(func, self);
            VELNOZO.OnComboSubItemClickDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos of state L fits
    /// OnComboSubItemClickDelegate, by passing that exact Type to TypeChecker.CheckDelegateType and
    /// returning its answer unchanged.
    /// </summary>
    bool Check_VELNOZO_OnComboSubItemClickDelegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnComboSubItemClickDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the typed delegate to ToLua.Push; the per-type signature gives each delegate type
    /// its own push entry beside its factory and checker.
    /// </summary>
    void Push_VELNOZO_OnComboSubItemClickDelegate(IntPtr L, VELNOZO.OnComboSubItemClickDelegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same scheme for the closed generic UnityAction&lt;int&gt;. UnityAction&lt;int&gt; and
    /// UnityAction&lt;string&gt; are different Type objects, so each closed form needs its own
    /// factory, checker and pusher.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Int32> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            // The fallback takes the int and ignores it; calling it with 0 or -1 has no effect.
            return delegate(System.Int32 param0) {
            };
        }

        if (!flag) {
            // Without flag only func reaches the wrapper, and Call is the bound method.
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func);
            UnityEngine.Events.UnityAction<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With flag the wrapper also keeps self and CallWithSelf is bound.
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func, self);
            UnityEngine.Events.UnityAction<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The typeof argument is the closed type UnityAction&lt;System.Int32&gt;, so a delegate of
    /// another closed UnityAction form does not match here.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Int32>), L, pos);
    }

    /// <summary>
    /// Same pass-through to ToLua.Push as the other Push_ methods.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityEngine.Events.UnityAction<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Four-parameter delegate (int, int, long, string). The null-function fallback has to declare
    /// all four even though it uses none, because an anonymous method with a parameter list must
    /// match the delegate's list exactly.
    /// </summary>
    public VELNOZO.OnPointer_VELNOZOBaseItem_Delegate VELNOZO_OnPointer_VELNOZOBaseItem_Delegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.Int32 param1, System.Int64 param2, System.String param3) {
            };
        }

        // flag picks between the plain wrapper with Call and the self-carrying wrapper with
        // CallWithSelf.
        if (!flag) {
            VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event target = new VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event(func);
            VELNOZO.OnPointer_VELNOZOBaseItem_Delegate d = target.Call;
            // Records which wrapper method, Call or CallWithSelf, the delegate points at.
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event target = new VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event(func, self);
            VELNOZO.OnPointer_VELNOZOBaseItem_Delegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against OnPointer_VELNOZOBaseItem_Delegate through TypeChecker.
    /// </summary>
    bool Check_VELNOZO_OnPointer_VELNOZOBaseItem_Delegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnPointer_VELNOZOBaseItem_Delegate), L, pos);
    }

    void Push_VELNOZO_OnPointer_VELNOZOBaseItem_Delegate(IntPtr L, VELNOZO.OnPointer_VELNOZOBaseItem_Delegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Has the same (int, VELNOZOBaseItem) parameter list as On_VELNOZOBaseItem_Bind_Delegate
    /// below. C# delegate types with equal signatures are not convertible to one another, so each
    /// gets its own factory, _Event wrapper, checker and pusher.
    /// </summary>
    public VELNOZO.OnVELNOZOBaseItem_Bind_Delegate VELNOZO_OnVELNOZOBaseItem_Bind_Delegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            // The fallback accepts an int and a VELNOZOBaseItem, including null, and does nothing.
            return delegate(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1) {
            };
        }

        if (!flag) {
            VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event target = new VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event(func);
            VELNOZO.OnVELNOZOBaseItem_Bind_Delegate d = target.Call;
            // The MethodInfo is taken from d rather than looked up by name, so it is the exact
            // method the returned delegate invokes.
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event target = new VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event(func, self);
            VELNOZO.OnVELNOZOBaseItem_Bind_Delegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The Type passed here is OnVELNOZOBaseItem_Bind_Delegate, not its look-alike, so the two
    /// checkers give separate answers.
    /// </summary>
    bool Check_VELNOZO_OnVELNOZOBaseItem_Bind_Delegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnVELNOZOBaseItem_Bind_Delegate), L, pos);
    }

    void Push_VELNOZO_OnVELNOZOBaseItem_Bind_Delegate(IntPtr L, VELNOZO.OnVELNOZOBaseItem_Bind_Delegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Twin of the factory above for the separately declared On_VELNOZOBaseItem_Bind_Delegate; only
    /// the delegate and wrapper types differ.
    /// </summary>
    public VELNOZO.On_VELNOZOBaseItem_Bind_Delegate VELNOZO_On_VELNOZOBaseItem_Bind_Delegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1) {
            };
        }

        if (!flag) {
            // The wrapper class is specific to this delegate type, so its Call has the (int,
            // VELNOZOBaseItem) shape that the conversion on the next line needs.
            VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event target = new VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event(func);
            VELNOZO.On_VELNOZOBaseItem_Bind_Delegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event target = new VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event(func, self);
            VELNOZO.On_VELNOZOBaseItem_Bind_Delegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The checker uses typeof(On_VELNOZOBaseItem_Bind_Delegate), distinct from the one used by the
    /// previous checker.
    /// </summary>
    bool Check_VELNOZO_On_VELNOZOBaseItem_Bind_Delegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.On_VELNOZOBaseItem_Bind_Delegate), L, pos);
    }

    void Push_VELNOZO_On_VELNOZOBaseItem_Bind_Delegate(IntPtr L, VELNOZO.On_VELNOZOBaseItem_Bind_Delegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;bool&gt;. With a null func, the returned Action ignores true and false
    /// alike.
    /// </summary>
    public System.Action<System.Boolean> System_Action_bool(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Boolean param0) {
            };
        }

        if (!flag) {
            System_Action_bool_Event target = new System_Action_bool_Event(func);
            // Binding Call to Action<bool> compiles only because the wrapper's Call takes a single
            // bool and returns void.
            System.Action<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_bool_Event target = new System_Action_bool_Event(func, self);
            System.Action<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_bool(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Boolean>), L, pos);
    }

    void Push_System_Action_bool(IntPtr L, System.Action<System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// First factory here whose delegate returns a value. With a null function the fallback returns
    /// default(bool), which is false; for example System_Func_int_bool(null, null, true) gives a
    /// delegate that returns false for 7 or any other int.
    /// </summary>
    public System.Func<System.Int32, System.Boolean> System_Func_int_bool(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0) {
                // An anonymous method converted to Func<int, bool> must return a bool on every
                // path, so the empty-body form used for void delegates cannot be used here.
                return default(System.Boolean);
            };
        }

        if (!flag) {
            System_Func_int_bool_Event target = new System_Func_int_bool_Event(func);
            // Whatever value this delegate returns comes from the wrapper's Call; the factory adds
            // no conversion of its own.
            System.Func<System.Int32, System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Func_int_bool_Event target = new System_Func_int_bool_Event(func, self);
            System.Func<System.Int32, System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against the closed Func&lt;int, bool&gt;, which is a different Type from
    /// Func&lt;bool&gt; checked further below.
    /// </summary>
    bool Check_System_Func_int_bool(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.Int32, System.Boolean>), L, pos);
    }

    void Push_System_Func_int_bool(IntPtr L, System.Func<System.Int32, System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Parameterless Func&lt;bool&gt;. With a null func the result is a non-null delegate that
    /// returns false on every call.
    /// </summary>
    public System.Func<System.Boolean> System_Func_bool(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate() {
                return default(System.Boolean);
            };
        }

        if (!flag) {
            // Without flag, self is dropped and Call is bound.
            System_Func_bool_Event target = new System_Func_bool_Event(func);
            System.Func<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Func_bool_Event target = new System_Func_bool_Event(func, self);
            System.Func<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against Func&lt;bool&gt; through TypeChecker.
    /// </summary>
    bool Check_System_Func_bool(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.Boolean>), L, pos);
    }

    void Push_System_Func_bool(IntPtr L, System.Func<System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;string&gt;; the null-function fallback accepts any string, null or empty
    /// included, and does nothing.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.String> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0) {
            };
        }

        if (!flag) {
            // The wrapper holds only func; Call is bound.
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func);
            UnityEngine.Events.UnityAction<System.String> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func, self);
            UnityEngine.Events.UnityAction<System.String> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against UnityAction&lt;string&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.String>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<System.String> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Two-argument UnityAction&lt;string, bool&gt;; the fallback declares both parameters and
    /// ignores them.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.String, System.Boolean> UnityEngine_Events_UnityAction_string_bool(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.Boolean param1) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_string_bool_Event target = new UnityEngine_Events_UnityAction_string_bool_Event(func);
            UnityEngine.Events.UnityAction<System.String, System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // flag true: self goes to the wrapper and CallWithSelf is bound.
            UnityEngine_Events_UnityAction_string_bool_Event target = new UnityEngine_Events_UnityAction_string_bool_Event(func, self);
            UnityEngine.Events.UnityAction<System.String, System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against the closed UnityAction&lt;string, bool&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_string_bool(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.String, System.Boolean>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_string_bool(IntPtr L, UnityEngine.Events.UnityAction<System.String, System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;float, float&gt;; a null func gives a delegate that ignores both floats, NaN
    /// included.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Single, System.Single> UnityEngine_Events_UnityAction_float_float(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Single param0, System.Single param1) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_float_float_Event target = new UnityEngine_Events_UnityAction_float_float_Event(func);
            UnityEngine.Events.UnityAction<System.Single, System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Same self-carrying branch as the other factories.
            UnityEngine_Events_UnityAction_float_float_Event target = new UnityEngine_Events_UnityAction_float_float_Event(func, self);
            UnityEngine.Events.UnityAction<System.Single, System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against UnityAction&lt;float, float&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_float_float(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Single, System.Single>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_float_float(IntPtr L, UnityEngine.Events.UnityAction<System.Single, System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Delegate type nested in VELNOZOProgressbarBase, taking a UnityEngine.UI.Text and two floats;
    /// the fallback accepts a null Text without touching it.
    /// </summary>
    public VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(UnityEngine.UI.Text param0, System.Single param1, System.Single param2) {
            };
        }

        if (!flag) {
            VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event target = new VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event(func);
            // The wrapper's Call must take (Text, float, float) for this conversion to compile.
            VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event target = new VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event(func, self);
            VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The nested type is named in full in typeof, so the check targets that nested delegate.
    /// </summary>
    bool Check_VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate), L, pos);
    }

    void Push_VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate(IntPtr L, VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction with three type arguments (VELNOZOEvent, int, VELNOZOWidgetBase). The factory,
    /// wrapper, checker and pusher names are all built from this full argument list.
    /// </summary>
    public UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase> UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(VELNOZO.VELNOZOEvent param0, System.Int32 param1, VELNOZO.VELNOZOWidgetBase param2) {
            };
        }

        if (!flag) {
            // Without flag the wrapper keeps only func.
            UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event target = new UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event(func);
            UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With flag the wrapper also keeps self.
            UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event target = new UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event(func, self);
            UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against this exact three-argument closed UnityAction.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase(IntPtr L, UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for GameLogic.CloneObjectDelegate, which takes (string, int, string). The fallback
    /// ignores all three, so a cloned-object notification made through it does nothing.
    /// </summary>
    public GameLogic.CloneObjectDelegate GameLogic_CloneObjectDelegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.Int32 param1, System.String param2) {
            };
        }

        if (!flag) {
            // Plain branch: the wrapper holds only func and Call is bound.
            GameLogic_CloneObjectDelegate_Event target = new GameLogic_CloneObjectDelegate_Event(func);
            GameLogic.CloneObjectDelegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Self branch: the wrapper holds func and self and CallWithSelf is bound.
            GameLogic_CloneObjectDelegate_Event target = new GameLogic_CloneObjectDelegate_Event(func, self);
            GameLogic.CloneObjectDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against GameLogic.CloneObjectDelegate.
    /// </summary>
    bool Check_GameLogic_CloneObjectDelegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(GameLogic.CloneObjectDelegate), L, pos);
    }

    void Push_GameLogic_CloneObjectDelegate(IntPtr L, GameLogic.CloneObjectDelegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;int, float, float&gt;. It differs from UnityAction&lt;float, float&gt; only
    /// by the leading int, but it is a separate closed type with its own entry points.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single> UnityEngine_Events_UnityAction_int_float_float(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.Single param1, System.Single param2) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_int_float_float_Event target = new UnityEngine_Events_UnityAction_int_float_float_Event(func);
            UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Same self-carrying branch as the other factories.
            UnityEngine_Events_UnityAction_int_float_float_Event target = new UnityEngine_Events_UnityAction_int_float_float_Event(func, self);
            UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against UnityAction&lt;int, float, float&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_int_float_float(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_int_float_float(IntPtr L, UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Four-float UnityAction; the fallback declares param0 to param3 and ignores them.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single> UnityEngine_Events_UnityAction_float_float_float_float(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Single param0, System.Single param1, System.Single param2, System.Single param3) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_float_float_float_float_Event target = new UnityEngine_Events_UnityAction_float_float_float_float_Event(func);
            UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With flag, CallWithSelf is bound on a wrapper that keeps self.
            UnityEngine_Events_UnityAction_float_float_float_float_Event target = new UnityEngine_Events_UnityAction_float_float_float_float_Event(func, self);
            UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against the four-float closed UnityAction.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_float_float_float_float(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_float_float_float_float(IntPtr L, UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnPointerEventDelegate takes (int, int, VELNOZOSlotItemBase); the null-function fallback
    /// accepts a null slot item.
    /// </summary>
    public VELNOZO.OnPointerEventDelegate VELNOZO_OnPointerEventDelegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.Int32 param1, VELNOZO.VELNOZOSlotItemBase param2) {
            };
        }

        if (!flag) {
            // Plain branch with Call.
            VELNOZO_OnPointerEventDelegate_Event target = new VELNOZO_OnPointerEventDelegate_Event(func);
            VELNOZO.OnPointerEventDelegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_OnPointerEventDelegate_Event target = new VELNOZO_OnPointerEventDelegate_Event(func, self);
            VELNOZO.OnPointerEventDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against OnPointerEventDelegate.
    /// </summary>
    bool Check_VELNOZO_OnPointerEventDelegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnPointerEventDelegate), L, pos);
    }

    void Push_VELNOZO_OnPointerEventDelegate(IntPtr L, VELNOZO.OnPointerEventDelegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;GameObject&gt;; the fallback accepts any GameObject, null included, and does
    /// nothing with it.
    /// </summary>
    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(UnityEngine.GameObject param0) {
            };
        }

        if (!flag) {
            // Without flag, the wrapper gets only func.
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func, self);
            System.Action<UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against the closed Action&lt;UnityEngine.GameObject&gt;.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }

    void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnScrollItemTouch_Delegate takes two ints; a null func gives a delegate that ignores both.
    /// </summary>
    public VELNOZO.OnScrollItemTouch_Delegate VELNOZO_OnScrollItemTouch_Delegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.Int32 param1) {
            };
        }

        if (!flag) {
            VELNOZO_OnScrollItemTouch_Delegate_Event target = new VELNOZO_OnScrollItemTouch_Delegate_Event(func);
            VELNOZO.OnScrollItemTouch_Delegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Self branch: self is stored and CallWithSelf is bound.
            VELNOZO_OnScrollItemTouch_Delegate_Event target = new VELNOZO_OnScrollItemTouch_Delegate_Event(func, self);
            VELNOZO.OnScrollItemTouch_Delegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against OnScrollItemTouch_Delegate.
    /// </summary>
    bool Check_VELNOZO_OnScrollItemTouch_Delegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnScrollItemTouch_Delegate), L, pos);
    }

    void Push_VELNOZO_OnScrollItemTouch_Delegate(IntPtr L, VELNOZO.OnScrollItemTouch_Delegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Forwards a Func&lt;LogType, object, bool&gt; to ToLua.Push, with the same pattern as the
    /// other Push_ methods.
    /// </summary>
    void Push_System_Func_UnityEngine_LogType_object_bool(IntPtr L, System.Func<UnityEngine.LogType, System.Object, System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a delegate type nested in UnityEngine.Application, taking (string, bool,
    /// string); the fallback ignores all three arguments.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.Boolean param1, System.String param2) {
            };
        }

        if (!flag) {
            // The wrapper's Call must match (string, bool, string) with a void return for this
            // binding.
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks against Application.AdvertisingIdentifierCallback.
    /// </summary>
    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Parameterless callback: the fallback is an empty delegate() body with nothing to declare or
    /// return.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate() {
            };
        }

        if (!flag) {
            // Without flag the wrapper gets only func, and Call takes no arguments here.
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With flag, self is kept and CallWithSelf is bound.
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against Application.LowMemoryCallback.
    /// </summary>
    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Application.LogCallback takes (string, string, LogType); with a null func, every call to the
    /// result is ignored.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.String param1, UnityEngine.LogType param2) {
            };
        }

        if (!flag) {
            // Plain branch: Call is bound on a wrapper holding only func.
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Self branch: CallWithSelf is bound on a wrapper holding func and self.
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua slot against Application.LogCallback.
    /// </summary>
    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    /// <summary>
    /// Last pass-through to ToLua.Push, for Application.LogCallback.
    /// </summary>
    void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o) {
        ToLua.Push(L, o);
    }
}
