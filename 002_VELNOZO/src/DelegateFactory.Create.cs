/*
 * Turns Lua functions into typed .NET delegates and takes them back out of multicast delegates.
 * CreateDelegate finds the creator for the requested type in dict. If the function's LuaState
 * already holds a wrapper for that function, CreateDelegate reuses it; otherwise it calls the
 * creator and records the new wrapper there. Each creator builds a wrapper holding the function,
 * and optionally a self table, binds the delegate to the wrapper's Call or CallWithSelf method,
 * and stores that MethodInfo on the wrapper so it can be rebound later. The RemoveDelegate
 * overloads find the matching wrapper in an invocation list, remove it and pass its Lua references
 * to the state's DelayDispose, while the Check_ and Push_ helpers pair each delegate type with
 * TypeChecker and ToLua.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LuaInterface;
using UnityEngine.SceneManagement;

public partial class DelegateFactory {
    /// <summary>
    /// Builds a delegate of type t that calls func without a self table. The type must already be a
    /// key of dict, or a LuaException naming the type is thrown before func is examined. A null
    /// func gets whatever the creator makes from null, which for every creator below is a delegate
    /// that does nothing and returns the default value.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func = null) {
        DelegateCreate fn = null;

        // TryGetValue leaves fn null on a miss, so throwing here keeps a null creator from being
        // invoked further down.
        if (!dict.TryGetValue(t, out fn)) {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null) {
            LuaState state = func.GetLuaState();
            // Asks the function's own LuaState for a wrapper already recorded for this function,
            // so repeated requests for one Lua function can share one wrapper object.
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null) {
                // Rebinding the cached wrapper with its stored method gives a delegate equal to
                // earlier ones for the same function, because .NET delegate equality compares
                // target and method; that is what lets Delegate.Remove match it later.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // flag false makes the creator wrap func alone and bind the wrapper's Call method
            // rather than CallWithSelf.
            Delegate d = fn(func, null, false);
            // The creator's delegate has the new wrapper as its Target; it is cast back out so the
            // state can record it under func for the lookup above.
            target = d.Target as LuaDelegate;
            state.AddLuaDelegate(target, func);
            return d;
        }

        // With no function, the creator's null branch decides the result, for example a
        // Predicate<int> that answers false to every input.
        return fn(null, null, false);
    }

    /// <summary>
    /// Same flow as the one-argument overload, but the cache key and the wrapper carry self as
    /// well, and the creator is called with flag true so the delegate invokes the function through
    /// CallWithSelf. A null func still gets the creator's null result, and self is not passed on in
    /// that case.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self) {
        DelegateCreate fn = null;

        if (!dict.TryGetValue(t, out fn)) {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null) {
            LuaState state = func.GetLuaState();
            // The lookup uses func and self together, so one function paired with two different
            // tables yields two separate wrappers.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null) {
                return Delegate.CreateDelegate(t, target, target.method);
            }

            Delegate d = fn(func, self, true);
            target = d.Target as LuaDelegate;
            // Records the wrapper under the same func and self pair the lookup above searches by,
            // so the next request with that pair takes the cached path.
            state.AddLuaDelegate(target, func, self);
            return d;
        }

        return fn(null, null, true);
    }

    /// <summary>
    /// Removes from obj the first invocation-list entry whose wrapper holds func, then passes that
    /// function to the state's DelayDispose. Only one entry goes per call, so a function added
    /// twice needs two calls. When nothing matches, obj is returned unchanged. func supplies the
    /// LuaState, so it is dereferenced before any search.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func) {
        LuaState state = func.GetLuaState();
        // GetInvocationList returns an array snapshot, so reassigning obj inside the loop does not
        // disturb the walk over ds.
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++) {
            // Entries whose Target is not a Lua wrapper, such as plain C# handlers, cast to null
            // and are skipped.
            LuaDelegate ld = ds[i].Target as LuaDelegate;
            if (ld != null && ld.func == func) {
                // Delegate.Remove returns a new delegate, or null once the last entry is gone, so
                // callers must keep the returned value; removing the only handler yields null.
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                // Stopping after the first match keeps one removal per call and avoids disposing
                // the function more than once.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj. A dg whose Target is not a Lua wrapper goes through plain
    /// Delegate.Remove, and nothing is disposed. For a Lua-backed dg, the match is by wrapper
    /// rather than by function, which finds the entry CreateDelegate produced for the same func and
    /// self. The first such entry is removed, and both its function and its self table are passed
    /// to DelayDispose.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg) {
        LuaDelegate ldoc = dg.Target as LuaDelegate;

        if (ldoc == null) {
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // The state is taken from the wrapper's function, the same state CreateDelegate used to
        // cache the wrapper.
        LuaState state = ldoc.func.GetLuaState();
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++) {
            LuaDelegate ld = ds[i].Target as LuaDelegate;
            // Matching on the wrapper works because CreateDelegate hands out delegates that point
            // at the cached wrapper for a given function and self, so the entry added earlier and
            // dg share that wrapper.
            if (ld != null && ld == ldoc) {
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                state.DelayDispose(ld.self);
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Creator registered for Action. A null func gets an empty delegate, so invoking it does
    /// nothing instead of failing. Otherwise flag picks the wrapper: false wraps func alone and
    /// binds Call, and true wraps func with self and binds CallWithSelf. The wrapper's method field
    /// receives the bound MethodInfo, which CreateDelegate later passes to Delegate.CreateDelegate
    /// to rebuild an equal delegate from the cached wrapper. Every creator below follows this shape
    /// for its own delegate type.
    /// </summary>
    public Action System_Action(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate() {
            };
        }

        if (!flag) {
            System_Action_Event target = new System_Action_Event(func);
            Action d = target.Call;
            // This is set before the delegate is returned and cached, because a later cache hit in
            // CreateDelegate rebinds using exactly this field.
            target.method = d.Method;
            return d;
        } else {
            System_Action_Event target = new System_Action_Event(func, self);
            Action d = target.CallWithSelf;
            // The self branch stores CallWithSelf's MethodInfo, so a cache hit for a func and self
            // pair rebinds to the self-passing entry point.
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos of state L can be used as an Action, by
    /// passing the exact delegate type to TypeChecker.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Action), L, pos);
    }

    /// <summary>
    /// Pushes o onto the Lua stack of L through ToLua.Push; the typed parameter is the only part
    /// specific to Action.
    /// </summary>
    void Push_System_Action(IntPtr L, Action o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same branches as System_Action but producing UnityAction, so a Unity event listener can be
    /// backed by a Lua function; the null case gives a listener that does nothing.
    /// </summary>
    public UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate() {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityAction d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityAction o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// For Predicate&lt;int&gt;, the null-function fallback returns default(bool), so every test
    /// fails: passing 3 or -1 both give false.
    /// </summary>
    public Predicate<System.Int32> System_Predicate_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0) {
                return default(System.Boolean);
            };
        }

        if (!flag) {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            Predicate<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            Predicate<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Predicate_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Predicate<System.Int32>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L, Predicate<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;int&gt; creator; the null fallback accepts the int and ignores it.
    /// </summary>
    public Action<System.Int32> System_Action_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0) {
            };
        }

        if (!flag) {
            System_Action_int_Event target = new System_Action_int_Event(func);
            Action<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            Action<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Action<System.Int32>), L, pos);
    }

    void Push_System_Action_int(IntPtr L, Action<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// For Comparison&lt;int&gt;, the fallback returns 0 for every pair, so (4, 9) gives 0, which a
    /// sort reads as two equal elements.
    /// </summary>
    public Comparison<System.Int32> System_Comparison_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.Int32 param1) {
                return default(System.Int32);
            };
        }

        if (!flag) {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            Comparison<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            Comparison<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Comparison_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Comparison<System.Int32>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L, Comparison<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// For Func&lt;int,int&gt;, the fallback ignores its argument and returns 0, so an input of 7
    /// comes back as 0.
    /// </summary>
    public Func<System.Int32, System.Int32> System_Func_int_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0) {
                return default(System.Int32);
            };
        }

        if (!flag) {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            Func<System.Int32, System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            Func<System.Int32, System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_int_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Func<System.Int32, System.Int32>), L, pos);
    }

    void Push_System_Func_int_int(IntPtr L, Func<System.Int32, System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for RectTransform.ReapplyDrivenProperties; the fallback receives the RectTransform
    /// and does nothing with it.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(UnityEngine.RectTransform param0) {
            };
        }

        if (!flag) {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            UnityEngine.RectTransform.ReapplyDrivenProperties d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
            UnityEngine.RectTransform.ReapplyDrivenProperties d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
    }

    void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// For InputField.OnValidateInput, the fallback ignores the text, the position and the typed
    /// character and returns default(char), the zero character, rather than the character that was
    /// typed.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.Int32 param1, System.Char param2) {
                return default(System.Char);
            };
        }

        if (!flag) {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            UnityEngine.UI.InputField.OnValidateInput d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Like each Check_ helper here, this only asks TypeChecker whether the value at pos fits this
    /// exact delegate type.
    /// </summary>
    bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }

    void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;bool&gt; creator; the fallback ignores the bool it is given.
    /// </summary>
    public UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Boolean param0) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
            UnityAction<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
            UnityAction<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityAction<System.Boolean>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityAction<System.Boolean> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;float&gt; creator with the same two branches; the fallback ignores the float.
    /// </summary>
    public UnityAction<System.Single> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Single param0) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
            UnityAction<System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func, self);
            UnityAction<System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Events_UnityAction_float(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityAction<System.Single>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_float(IntPtr L, UnityAction<System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// For Func&lt;int, string, TMP_FontAsset&gt;, the fallback returns default(TMP_FontAsset),
    /// which is null for this class type, whatever number and string are passed.
    /// </summary>
    public Func<System.Int32, System.String, TMPro.TMP_FontAsset> System_Func_int_string_TMPro_TMP_FontAsset(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.String param1) {
                return default(TMPro.TMP_FontAsset);
            };
        }

        if (!flag) {
            System_Func_int_string_TMPro_TMP_FontAsset_Event target = new System_Func_int_string_TMPro_TMP_FontAsset_Event(func);
            Func<System.Int32, System.String, TMPro.TMP_FontAsset> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Func_int_string_TMPro_TMP_FontAsset_Event target = new System_Func_int_string_TMPro_TMP_FontAsset_Event(func, self);
            Func<System.Int32, System.String, TMPro.TMP_FontAsset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_int_string_TMPro_TMP_FontAsset(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Func<System.Int32, System.String, TMPro.TMP_FontAsset>), L, pos);
    }

    void Push_System_Func_int_string_TMPro_TMP_FontAsset(IntPtr L, Func<System.Int32, System.String, TMPro.TMP_FontAsset> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same as the font-asset creator but for TMP_SpriteAsset; the fallback again returns null for
    /// any arguments.
    /// </summary>
    public Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> System_Func_int_string_TMPro_TMP_SpriteAsset(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Int32 param0, System.String param1) {
                return default(TMPro.TMP_SpriteAsset);
            };
        }

        if (!flag) {
            System_Func_int_string_TMPro_TMP_SpriteAsset_Event target = new System_Func_int_string_TMPro_TMP_SpriteAsset_Event(func);
            Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Func_int_string_TMPro_TMP_SpriteAsset_Event target = new System_Func_int_string_TMPro_TMP_SpriteAsset_Event(func, self);
            Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_int_string_TMPro_TMP_SpriteAsset(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Func<System.Int32, System.String, TMPro.TMP_SpriteAsset>), L, pos);
    }

    void Push_System_Func_int_string_TMPro_TMP_SpriteAsset(IntPtr L, Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;TMP_TextInfo&gt; creator; the fallback ignores the text info object.
    /// </summary>
    public Action<TMPro.TMP_TextInfo> System_Action_TMPro_TMP_TextInfo(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(TMPro.TMP_TextInfo param0) {
            };
        }

        if (!flag) {
            System_Action_TMPro_TMP_TextInfo_Event target = new System_Action_TMPro_TMP_TextInfo_Event(func);
            Action<TMPro.TMP_TextInfo> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_TMPro_TMP_TextInfo_Event target = new System_Action_TMPro_TMP_TextInfo_Event(func, self);
            Action<TMPro.TMP_TextInfo> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_TMPro_TMP_TextInfo(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Action<TMPro.TMP_TextInfo>), L, pos);
    }

    void Push_System_Action_TMPro_TMP_TextInfo(IntPtr L, Action<TMPro.TMP_TextInfo> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction taking two RectTransform arguments; the fallback ignores both.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform> UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(UnityEngine.RectTransform param0, UnityEngine.RectTransform param1) {
            };
        }

        if (!flag) {
            UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event target = new UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event target = new UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for MsgDispatcher.EventHandler, whose single parameter is an object array; the
    /// fallback ignores the array whatever its length, including null.
    /// </summary>
    public MessageSystem.MsgDispatcher.EventHandler MessageSystem_MsgDispatcher_EventHandler(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.Object[] param0) {
            };
        }

        if (!flag) {
            MessageSystem_MsgDispatcher_EventHandler_Event target = new MessageSystem_MsgDispatcher_EventHandler_Event(func);
            MessageSystem.MsgDispatcher.EventHandler d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            MessageSystem_MsgDispatcher_EventHandler_Event target = new MessageSystem_MsgDispatcher_EventHandler_Event(func, self);
            MessageSystem.MsgDispatcher.EventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_MessageSystem_MsgDispatcher_EventHandler(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(MessageSystem.MsgDispatcher.EventHandler), L, pos);
    }

    void Push_MessageSystem_MsgDispatcher_EventHandler(IntPtr L, MessageSystem.MsgDispatcher.EventHandler o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;AudioSource, float&gt; creator; the self branch binds CallWithSelf on a wrapper
    /// built with both func and self, as in the others.
    /// </summary>
    public Action<UnityEngine.AudioSource, System.Single> System_Action_UnityEngine_AudioSource_float(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(UnityEngine.AudioSource param0, System.Single param1) {
            };
        }

        if (!flag) {
            System_Action_UnityEngine_AudioSource_float_Event target = new System_Action_UnityEngine_AudioSource_float_Event(func);
            Action<UnityEngine.AudioSource, System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_UnityEngine_AudioSource_float_Event target = new System_Action_UnityEngine_AudioSource_float_Event(func, self);
            Action<UnityEngine.AudioSource, System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_AudioSource_float(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.AudioSource, System.Single>), L, pos);
    }

    void Push_System_Action_UnityEngine_AudioSource_float(IntPtr L, Action<UnityEngine.AudioSource, System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;string, int&gt; creator; the fallback ignores both the string and the int.
    /// </summary>
    public Action<System.String, System.Int32> System_Action_string_int(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(System.String param0, System.Int32 param1) {
            };
        }

        if (!flag) {
            System_Action_string_int_Event target = new System_Action_string_int_Event(func);
            Action<System.String, System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            System_Action_string_int_Event target = new System_Action_string_int_Event(func, self);
            Action<System.String, System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_string_int(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(Action<System.String, System.Int32>), L, pos);
    }

    void Push_System_Action_string_int(IntPtr L, Action<System.String, System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for VELNOZO.OnComboMainItemClickDelegate, whose parameter is a VELNOZOComboMainItem;
    /// the fallback ignores the item.
    /// </summary>
    public VELNOZO.OnComboMainItemClickDelegate VELNOZO_OnComboMainItemClickDelegate(LuaFunction func, LuaTable self, bool flag) {
        if (func == null) {
            return delegate(VELNOZO.VELNOZOComboMainItem param0) {
            };
        }

        if (!flag) {
            VELNOZO_OnComboMainItemClickDelegate_Event target = new VELNOZO_OnComboMainItemClickDelegate_Event(func);
            VELNOZO.OnComboMainItemClickDelegate d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            VELNOZO_OnComboMainItemClickDelegate_Event target = new VELNOZO_OnComboMainItemClickDelegate_Event(func, self);
            VELNOZO.OnComboMainItemClickDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the Lua value at pos against OnComboMainItemClickDelegate through TypeChecker, as the
    /// other Check_ helpers do for their types.
    /// </summary>
    bool Check_VELNOZO_OnComboMainItemClickDelegate(IntPtr L, int pos) {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnComboMainItemClickDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the click delegate onto L through ToLua.Push, the last of the Push_ helpers.
    /// </summary>
    void Push_VELNOZO_OnComboMainItemClickDelegate(IntPtr L, VELNOZO.OnComboMainItemClickDelegate o) {
        ToLua.Push(L, o);
    }
}
