/*
 * Turns script-side LuaFunction objects into .NET delegates of specific System, UnityEngine,
 * DOTween and game delegate types, as one part of the partial DelegateFactory class. Each delegate
 * type gets a factory method, a Check_ method and, for most of them, a Push_ method. A factory
 * never returns null. With no function it returns a lambda that does nothing, or that returns
 * false, 0 or 0f when the delegate has a result. Otherwise it wraps the function in a matching
 * *_Event object and binds the delegate to that object's CallWithSelf or Call, depending on flag.
 * Check_ methods defer to TypeChecker.CheckDelegateType with the exact closed delegate type, and
 * Push_ methods defer to ToLua.Push.
 */
using LuaInterface;
using System;

public partial class DelegateFactory
{
    /// <summary>
    /// Factory for Action&lt;GameObject, IAssetRef&gt;. Every branch returns a non-null delegate of
    /// exactly this type, so callers can invoke or subscribe the result without first testing it
    /// for null.
    /// </summary>
    public Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef> System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func is not treated as an error. The method returns a lambda that ignores both
        // arguments, so invoking the result has no effect.
        if (func == null)
        {
            return (UnityEngine.GameObject param0, AssetBundleSystem.IAssetRef param1) =>
            {
                return;
            };
        }
        else
        {
            // flag chooses the binding. True builds the event object from func and self and
            // exposes CallWithSelf. False builds it from func alone and exposes Call, so self is
            // ignored completely on that path.
            if (flag)
            {
                System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event target = new System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event(func, self);
                // Converting the instance method group gives a delegate whose target is this new
                // event object. Two calls with the same func therefore produce two distinct
                // delegates.
                Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef> action = target.CallWithSelf;
                // The method field can only be set after the delegate exists, because its value is
                // read from action.Method. Here that is the MethodInfo of CallWithSelf; reversing
                // the two lines would leave nothing to read.
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event target = new System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event(func);
                Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef> action = target.Call;
                // Same bookkeeping as the flag branch, except the stored MethodInfo belongs to
                // Call instead of CallWithSelf.
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// The result comes entirely from TypeChecker.CheckDelegateType. It receives the closed generic
    /// type, with L and pos passed through unchanged.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef>), L, pos);
    }

    /// <summary>
    /// No type-specific conversion happens here. The delegate goes straight to the general
    /// ToLua.Push call.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef(IntPtr L, Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Action&lt;object[]&gt;. The whole argument list arrives as one array
    /// parameter instead of separate typed arguments.
    /// </summary>
    public Action<object[]> System_Action_objects(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func, the returned lambda accepts any array, including a null or empty one,
            // and leaves it untouched.
            return (object[] param0) =>
            {
                return;
            };
        }
        else
        {
            // The self-bound path comes first here, as in the other factories in this class.
            if (flag)
            {
                System_Action_objects_Event target = new System_Action_objects_Event(func, self);
                Action<object[]> action = target.CallWithSelf;
                // The stored MethodInfo is read from the delegate just created, so it always
                // describes CallWithSelf on this path.
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_objects_Event target = new System_Action_objects_Event(func);
                Action<object[]> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// The type handed to the checker is Action&lt;object[]&gt; itself; the answer is whatever
    /// CheckDelegateType reports for that type at pos.
    /// </summary>
    bool Check_System_Action_objects(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<object[]>), L, pos);
    }

    void Push_System_Action_objects(IntPtr L, Action<object[]> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for a delegate type nested in IsoTilemapGame. The lambda below gives its shape:
    /// three ints, a bool and a Vector3Int, with no return value.
    /// </summary>
    public IsoTilemapGame.OnSundriseCreate_Delegate IsoTilemapGame_OnSundriseCreate_Delegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The parameters are listed with their types so the lambda converts to the custom
            // delegate type. This list has to change together with that delegate's signature, or
            // the file no longer compiles.
            return (int param0, int param1, int param2, bool param3, UnityEngine.Vector3Int param4) =>
            {
                return;
            };
        }
        else
        {
            // On the flag path the event object also carries self, which the non-flag path below
            // never receives.
            if (flag)
            {
                IsoTilemapGame_OnSundriseCreate_Delegate_Event target = new IsoTilemapGame_OnSundriseCreate_Delegate_Event(func, self);
                IsoTilemapGame.OnSundriseCreate_Delegate action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                IsoTilemapGame_OnSundriseCreate_Delegate_Event target = new IsoTilemapGame_OnSundriseCreate_Delegate_Event(func);
                IsoTilemapGame.OnSundriseCreate_Delegate action = target.Call;
                // action.Method here is the MethodInfo of Call on the OnSundriseCreate event type.
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// The type passed is the nested delegate type itself, not an Action with the same five
    /// parameters. Those would be two different delegate types.
    /// </summary>
    bool Check_IsoTilemapGame_OnSundriseCreate_Delegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(IsoTilemapGame.OnSundriseCreate_Delegate), L, pos);
    }

    void Push_IsoTilemapGame_OnSundriseCreate_Delegate(IntPtr L, IsoTilemapGame.OnSundriseCreate_Delegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// This is a Func factory, so even the null-func case must produce a bool. The fallback
    /// therefore answers false instead of doing nothing.
    /// </summary>
    public Func<int, int, string, bool> System_Func_int_int_string_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0, int param1, string param2) =>
            {
                // Worked example: with func null, calling the result as (3, 4, "x") returns false.
                // So does any other input, including a null string.
                return false;
            };
        }
        else
        {
            // When a func exists, the bool comes from the event object's CallWithSelf or Call, not
            // from this method.
            if (flag)
            {
                System_Func_int_int_string_bool_Event target = new System_Func_int_int_string_bool_Event(func, self);
                Func<int, int, string, bool> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Func_int_int_string_bool_Event target = new System_Func_int_int_string_bool_Event(func);
                // Call is chosen when flag is false, so the event object here was built without
                // self.
                Func<int, int, string, bool> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// Checks against Func&lt;int, int, string, bool&gt;, where the last type argument is the
    /// return type, not a fourth parameter.
    /// </summary>
    bool Check_System_Func_int_int_string_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<int, int, string, bool>), L, pos);
    }

    void Push_System_Func_int_int_string_bool(IntPtr L, Func<int, int, string, bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;Vector3, int&gt;, built the same way as the other void delegates here.
    /// </summary>
    public Action<UnityEngine.Vector3, int> System_Action_UnityEngine_Vector3_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores both the vector and the int. For example, (Vector3.zero, 5) has
            // no effect.
            return (UnityEngine.Vector3 param0, int param1) =>
            {
                return;
            };
        }
        else
        {
            // flag picks CallWithSelf with self, or Call without it.
            if (flag)
            {
                System_Action_UnityEngine_Vector3_int_Event target = new System_Action_UnityEngine_Vector3_int_Event(func, self);
                Action<UnityEngine.Vector3, int> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_UnityEngine_Vector3_int_Event target = new System_Action_UnityEngine_Vector3_int_Event(func);
                Action<UnityEngine.Vector3, int> action = target.Call;
                // The method field records Call's MethodInfo taken from this delegate.
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// Checked with the closed type Action&lt;Vector3, int&gt;.
    /// </summary>
    bool Check_System_Action_UnityEngine_Vector3_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Vector3, int>), L, pos);
    }

    void Push_System_Action_UnityEngine_Vector3_int(IntPtr L, Action<UnityEngine.Vector3, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func factory that takes WorldObject.WorldObjectData and returns bool.
    /// </summary>
    public Func<WorldObject.WorldObjectData, bool> System_Func_WorldObject_WorldObjectData_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (WorldObject.WorldObjectData param0) =>
            {
                // The fallback answers false for every argument, including null. Code that counts
                // true results from it gets zero.
                return false;
            };
        }
        else
        {
            // With flag set, the predicate's answer comes from CallWithSelf on an event object
            // that holds self.
            if (flag)
            {
                System_Func_WorldObject_WorldObjectData_bool_Event target = new System_Func_WorldObject_WorldObjectData_bool_Event(func, self);
                Func<WorldObject.WorldObjectData, bool> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Func_WorldObject_WorldObjectData_bool_Event target = new System_Func_WorldObject_WorldObjectData_bool_Event(func);
                Func<WorldObject.WorldObjectData, bool> action = target.Call;
                // Records Call's MethodInfo, read from the delegate just bound to the event
                // object.
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// Checks against the Func type with WorldObjectData as its only parameter.
    /// </summary>
    bool Check_System_Func_WorldObject_WorldObjectData_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<WorldObject.WorldObjectData, bool>), L, pos);
    }

    void Push_System_Func_WorldObject_WorldObjectData_bool(IntPtr L, Func<WorldObject.WorldObjectData, bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;string, float&gt;.
    /// </summary>
    public Action<string, float> System_Action_string_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (string param0, float param1) =>
            {
                // Both arguments are discarded when func is null. For example, ("a", 1.5f) has no
                // effect.
                return;
            };
        }
        else
        {
            if (flag)
            {
                System_Action_string_float_Event target = new System_Action_string_float_Event(func, self);
                // Each call of this factory creates a new event object, so the returned delegate
                // is never shared between calls.
                Action<string, float> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_string_float_Event target = new System_Action_string_float_Event(func);
                Action<string, float> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    /// <summary>
    /// Checked with typeof(Action&lt;string, float&gt;); parameter order matters, so
    /// Action&lt;float, string&gt; is a different type.
    /// </summary>
    bool Check_System_Action_string_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<string, float>), L, pos);
    }

    void Push_System_Action_string_float(IntPtr L, Action<string, float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;int, int, int&gt;.
    /// </summary>
    public Action<int, int, int> System_Action_int_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0, int param1, int param2) =>
            {
                // All three ints are ignored in the fallback. For example, (1, 2, 3) does nothing.
                return;
            };
        }
        else
        {
            if (flag)
            {
                // self reaches the event object only on this flag path.
                System_Action_int_int_int_Event target = new System_Action_int_int_int_Event(func, self);
                Action<int, int, int> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_int_int_int_Event target = new System_Action_int_int_int_Event(func);
                Action<int, int, int> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Action_int_int_int(IntPtr L, int pos)
    {
        // The checker receives the three-int Action type.
        return TypeChecker.CheckDelegateType(typeof(Action<int, int, int>), L, pos);
    }

    void Push_System_Action_int_int_int(IntPtr L, Action<int, int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a script function as a UnityAction&lt;string, Lua.VELNOZOWindowLua&gt;, the
    /// UnityEngine.Events delegate type rather than System.Action, so the result has that exact
    /// type.
    /// </summary>
    public UnityEngine.Events.UnityAction<string, Lua.VELNOZOWindowLua> UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua(LuaFunction func, LuaTable self, bool flag)
    {
        // Even with no func, the caller gets a real UnityAction, so subscribing the result never
        // involves a null delegate.
        if (func == null)
        {
            return (string param0, Lua.VELNOZOWindowLua param1) =>
            {
                return;
            };
        }
        else
        {
            // The binding choice is the same as for the System delegates; only the resulting
            // delegate type differs.
            if (flag)
            {
                UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event target = new UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event(func, self);
                UnityEngine.Events.UnityAction<string, Lua.VELNOZOWindowLua> action = target.CallWithSelf;
                // action.Method is read from the UnityAction delegate, giving CallWithSelf's
                // MethodInfo.
                target.method = action.Method;
                return action;
            }
            else
            {
                UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event target = new UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event(func);
                UnityEngine.Events.UnityAction<string, Lua.VELNOZOWindowLua> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua(IntPtr L, int pos)
    {
        // UnityAction<string, VELNOZOWindowLua> and an Action with the same parameters are
        // distinct delegate types, so the exact UnityAction type is passed.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string, Lua.VELNOZOWindowLua>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua(IntPtr L, UnityEngine.Events.UnityAction<string, Lua.VELNOZOWindowLua> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the timer delegate nested in Common.TimerComponent. From the lambda, it takes a
    /// uint, a float and a uint and returns nothing.
    /// </summary>
    public Common.TimerComponent.TimeDelegate Common_TimerComponent_TimeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores all three values. For example, (1, 0.5f, 2) has no effect.
            return (uint param0, float param1, uint param2) =>
            {
                return;
            };
        }
        else
        {
            // true selects CallWithSelf with self kept on the event object.
            if (flag)
            {
                Common_TimerComponent_TimeDelegate_Event target = new Common_TimerComponent_TimeDelegate_Event(func, self);
                Common.TimerComponent.TimeDelegate action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                Common_TimerComponent_TimeDelegate_Event target = new Common_TimerComponent_TimeDelegate_Event(func);
                Common.TimerComponent.TimeDelegate action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_Common_TimerComponent_TimeDelegate(IntPtr L, int pos)
    {
        // The type passed is the nested TimeDelegate type.
        return TypeChecker.CheckDelegateType(typeof(Common.TimerComponent.TimeDelegate), L, pos);
    }

    void Push_Common_TimerComponent_TimeDelegate(IntPtr L, Common.TimerComponent.TimeDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;uint&gt;.
    /// </summary>
    public Action<uint> System_Action_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func, any uint from 0 to uint.MaxValue is accepted and ignored.
            return (uint param0) =>
            {
                return;
            };
        }
        else
        {
            if (flag)
            {
                // The event object keeps both func and self on this path.
                System_Action_uint_Event target = new System_Action_uint_Event(func, self);
                Action<uint> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_uint_Event target = new System_Action_uint_Event(func);
                Action<uint> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Action_uint(IntPtr L, int pos)
    {
        // Checked with the closed type Action<uint>.
        return TypeChecker.CheckDelegateType(typeof(Action<uint>), L, pos);
    }

    void Push_System_Action_uint(IntPtr L, Action<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the socket-error delegate nested in NetworkManagerBase. Its parameters, as the
    /// lambda shows, are three strings and a uint.
    /// </summary>
    public NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The parameter list must match the nested delegate exactly for the lambda to convert.
            // The fallback does nothing with any of the four values.
            return (string param0, string param1, string param2, uint param3) =>
            {
                return;
            };
        }
        else
        {
            // flag true keeps self for CallWithSelf; false drops it and uses Call.
            if (flag)
            {
                NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event target = new NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event(func, self);
                NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event target = new NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event(func);
                NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate(IntPtr L, int pos)
    {
        // The nested error delegate type is passed directly to the checker.
        return TypeChecker.CheckDelegateType(typeof(NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate), L, pos);
    }

    void Push_NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate(IntPtr L, NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the socket-timeout delegate, whose parameters are two uints followed by two
    /// floats.
    /// </summary>
    public NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // For example, (1, 2, 3f, 4f) is accepted and ignored when func is null.
            return (uint param0, uint param1, float param2, float param3) =>
            {
                return;
            };
        }
        else
        {
            if (flag)
            {
                // The event object is built with self here, matching the CallWithSelf binding on
                // the next line.
                NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event target = new NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event(func, self);
                NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event target = new NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event(func);
                NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate(IntPtr L, int pos)
    {
        // Checks against the nested timeout delegate type.
        return TypeChecker.CheckDelegateType(typeof(NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate), L, pos);
    }

    void Push_NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate(IntPtr L, NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for GetPrefabIndex nested in Lua.EnhancedScrollerLua, a delegate that takes two ints
    /// and returns an int.
    /// </summary>
    public Lua.EnhancedScrollerLua.GetPrefabIndex Lua_EnhancedScrollerLua_GetPrefabIndex(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0, int param1) =>
            {
                // Worked example: with func null, (2, 5) gives 0, as does every other pair.
                return 0;
            };
        }
        else
        {
            // When func is present, the int result comes from the event object's CallWithSelf or
            // Call.
            if (flag)
            {
                Lua_EnhancedScrollerLua_GetPrefabIndex_Event target = new Lua_EnhancedScrollerLua_GetPrefabIndex_Event(func, self);
                Lua.EnhancedScrollerLua.GetPrefabIndex action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                Lua_EnhancedScrollerLua_GetPrefabIndex_Event target = new Lua_EnhancedScrollerLua_GetPrefabIndex_Event(func);
                Lua.EnhancedScrollerLua.GetPrefabIndex action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_Lua_EnhancedScrollerLua_GetPrefabIndex(IntPtr L, int pos)
    {
        // Checks against GetPrefabIndex, not a Func<int, int, int> with the same shape.
        return TypeChecker.CheckDelegateType(typeof(Lua.EnhancedScrollerLua.GetPrefabIndex), L, pos);
    }

    void Push_Lua_EnhancedScrollerLua_GetPrefabIndex(IntPtr L, Lua.EnhancedScrollerLua.GetPrefabIndex o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for GetCellHeight, which takes one int and returns a float.
    /// </summary>
    public Lua.EnhancedScrollerLua.GetCellHeight Lua_EnhancedScrollerLua_GetCellHeight(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) =>
            {
                // The fallback returns 0f for every index. For example, 7 gives 0f.
                return 0f;
            };
        }
        else
        {
            // The flag path binds CallWithSelf so the event object can use self.
            if (flag)
            {
                Lua_EnhancedScrollerLua_GetCellHeight_Event target = new Lua_EnhancedScrollerLua_GetCellHeight_Event(func, self);
                Lua.EnhancedScrollerLua.GetCellHeight action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                Lua_EnhancedScrollerLua_GetCellHeight_Event target = new Lua_EnhancedScrollerLua_GetCellHeight_Event(func);
                Lua.EnhancedScrollerLua.GetCellHeight action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_Lua_EnhancedScrollerLua_GetCellHeight(IntPtr L, int pos)
    {
        // The exact nested GetCellHeight type goes to the checker.
        return TypeChecker.CheckDelegateType(typeof(Lua.EnhancedScrollerLua.GetCellHeight), L, pos);
    }

    void Push_Lua_EnhancedScrollerLua_GetCellHeight(IntPtr L, Lua.EnhancedScrollerLua.GetCellHeight o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;DOTweenAnimation&gt;.
    /// </summary>
    public Action<DG.Tweening.DOTweenAnimation> System_Action_DG_Tweening_DOTweenAnimation(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (DG.Tweening.DOTweenAnimation param0) =>
            {
                // The animation argument is ignored, and may be null, when no func is given.
                return;
            };
        }
        else
        {
            if (flag)
            {
                // self is kept only when flag is true.
                System_Action_DG_Tweening_DOTweenAnimation_Event target = new System_Action_DG_Tweening_DOTweenAnimation_Event(func, self);
                Action<DG.Tweening.DOTweenAnimation> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_DG_Tweening_DOTweenAnimation_Event target = new System_Action_DG_Tweening_DOTweenAnimation_Event(func);
                Action<DG.Tweening.DOTweenAnimation> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Action_DG_Tweening_DOTweenAnimation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<DG.Tweening.DOTweenAnimation>), L, pos);
    }

    void Push_System_Action_DG_Tweening_DOTweenAnimation(IntPtr L, Action<DG.Tweening.DOTweenAnimation> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOTween's own generic callback type is built here. TweenCallback&lt;int&gt; and
    /// Action&lt;int&gt; are separate delegate types, so the exact one is produced.
    /// </summary>
    public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (int param0) =>
            {
                // The fallback accepts any int and does nothing. For example, 42 has no effect.
                return;
            };
        }
        else
        {
            if (flag)
            {
                // The flag branch again pairs self with CallWithSelf.
                DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func, self);
                DG.Tweening.TweenCallback<int> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
                DG.Tweening.TweenCallback<int> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos);
    }

    void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// This is the only factory here whose delegate takes no arguments. It returns a float.
    /// </summary>
    public Func<float> System_Func_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return () =>
            {
                // Each call of the fallback returns 0f.
                return 0f;
            };
        }
        else
        {
            // When func is present, the float comes from the event object; this method only builds
            // the binding.
            if (flag)
            {
                System_Func_float_Event target = new System_Func_float_Event(func, self);
                Func<float> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Func_float_Event target = new System_Func_float_Event(func);
                Func<float> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Func_float(IntPtr L, int pos)
    {
        // Checked with typeof(Func<float>).
        return TypeChecker.CheckDelegateType(typeof(Func<float>), L, pos);
    }

    void Push_System_Func_float(IntPtr L, Func<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;bool, byte[], string&gt;.
    /// </summary>
    public Action<bool, byte[], string> System_Action_bool_bytes_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (bool param0, byte[] param1, string param2) =>
            {
                // None of the three arguments is touched, so a null or empty byte array, or a null
                // string, is harmless here.
                return;
            };
        }
        else
        {
            if (flag)
            {
                // The event object is built with self on this path.
                System_Action_bool_bytes_string_Event target = new System_Action_bool_bytes_string_Event(func, self);
                Action<bool, byte[], string> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Action_bool_bytes_string_Event target = new System_Action_bool_bytes_string_Event(func);
                Action<bool, byte[], string> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Action_bool_bytes_string(IntPtr L, int pos)
    {
        // The byte[] type argument is part of the closed type passed to the checker.
        return TypeChecker.CheckDelegateType(typeof(Action<bool, byte[], string>), L, pos);
    }

    void Push_System_Action_bool_bytes_string(IntPtr L, Action<bool, byte[], string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func factory taking a LogType and an object and returning bool.
    /// </summary>
    public Func<UnityEngine.LogType, object, bool> System_Func_UnityEngine_LogType_object_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return (UnityEngine.LogType param0, object param1) =>
            {
                // Worked example: with func null, (LogType.Error, "text") returns false. The
                // object argument may be anything, including null.
                return false;
            };
        }
        else
        {
            if (flag)
            {
                // CallWithSelf becomes the delegate when flag is true, with self stored on the
                // event object.
                System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func, self);
                Func<UnityEngine.LogType, object, bool> action = target.CallWithSelf;
                target.method = action.Method;
                return action;
            }
            else
            {
                System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func);
                Func<UnityEngine.LogType, object, bool> action = target.Call;
                target.method = action.Method;
                return action;
            }
        }
    }

    bool Check_System_Func_UnityEngine_LogType_object_bool(IntPtr L, int pos)
    {
        // Like the other checks, the answer comes solely from CheckDelegateType for this closed
        // Func type.
        return TypeChecker.CheckDelegateType(typeof(Func<UnityEngine.LogType, object, bool>), L, pos);
    }
}
