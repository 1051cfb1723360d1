/*
 * Turns script functions from LuaInterface into typed C# delegates for UI pointer events, string
 * and bool actions, asset-bundle loader callbacks, pooled spawns, touch listeners and scroll-list
 * items, with a stack-check helper per delegate type and push helpers beside them. Every factory
 * takes a LuaFunction, an optional LuaTable and a flag. It returns an empty delegate when the
 * function is null; otherwise it returns a delegate bound to a nested *_Event wrapper. The Check_
 * helpers give TypeChecker.CheckDelegateType the exact delegate type, the state pointer L and a
 * stack index, and the Push_ helpers hand a delegate to ToLua.Push. No state is kept between
 * calls: each factory call builds its own wrapper.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a VELNOZOComboMainItem.OnPointerUpDelegate from a script function; the same three-way
    /// choice (null function, plain call, call with self) is repeated unchanged by every factory
    /// below, with only the delegate and wrapper types differing.
    /// </summary>
    public VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A null function still yields a callable delegate, so code that stores or invokes the
        // result needs no null check; self and flag are ignored on this path.
        if (func == null)
        {
            // The empty lambda's single parameter matches the delegate's signature, so it compiles
            // to the requested delegate type and does nothing when invoked.
            return (VELNOZO.VELNOZOComboMainItem param0) =>
            {

            };
        }
        // The flag alone picks the binding, not whether self is null. For example, (f, t, false)
        // binds Call and t is never stored, while (f, t, true) passes both to the wrapper and
        // binds CallWithSelf.
        if (!flag)
        {
            // This wrapper is constructed with the function only, so it receives no table.
            DelegateFactory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event(func);
            // The method-group conversion makes evt the delegate's target, so the wrapper and the
            // function it holds stay reachable for as long as this delegate is referenced.
            VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate ret = evt.Call;
            // The delegate has to exist before its Method (the MethodInfo of evt.Call) can be
            // read, which is why this assignment comes after the binding and not in the
            // constructor.
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            // With the flag set, the table is handed to the wrapper next to the function, even
            // when self is null.
            DelegateFactory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event(func, self);
            // Binds CallWithSelf rather than Call, so the wrapper's self-aware entry point is what
            // runs when the delegate fires.
            VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate ret = evt.CallWithSelf;
            // Records the MethodInfo of CallWithSelf on the wrapper, mirroring the flag-false
            // branch.
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Reports whether the value at stack index pos of state L fits this delegate type; the result
    /// comes entirely from TypeChecker.
    /// </summary>
    bool Check_VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate(IntPtr L, int pos)
    {
        // The exact closed type is passed through typeof, so the check is made against this one
        // delegate type and no other.
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate), L, pos);
    }
    /// <summary>
    /// Sends an existing delegate to the script side through ToLua.Push; nothing here converts or
    /// wraps it.
    /// </summary>
    void Push_VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate(IntPtr L, VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Same wrapping rules as the pointer-up factory, for VELNOZOComboSubItem pointer-down events.
    /// </summary>
    public VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // As in the pointer-up factory, a null function returns a do-nothing handler taking one
        // VELNOZOComboSubItem.
        if (func == null)
        {
            return (VELNOZO.VELNOZOComboSubItem param0) =>
            {

            };
        }
        // Flag false binds the wrapper's Call and leaves self unused.
        if (!flag)
        {
            DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event(func);
            VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate ret = evt.Call;
            // Method is read after binding so that it names the wrapper's Call.
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            // Flag true gives the wrapper both the function and the table.
            DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event(func, self);
            VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Type check for the sub-item pointer-down delegate, passing its own typeof to TypeChecker.
    /// </summary>
    bool Check_VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate), L, pos);
    }
    /// <summary>
    /// Pushes a pointer-down delegate onto the stack of L unchanged.
    /// </summary>
    void Push_VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate(IntPtr L, VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Same wrapping rules, for VELNOZOComboSubItem pointer-up events.
    /// </summary>
    public VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The pointer-up variant for sub-items has the same null guard; its empty handler also
        // takes one VELNOZOComboSubItem.
        if (func == null)
        {
            return (VELNOZO.VELNOZOComboSubItem param0) =>
            {

            };
        }
        if (!flag)
        {
            // Although it has the same parameter type as the pointer-down wrapper, this wrapper
            // type is distinct, so each delegate type gets its own event class.
            DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event(func);
            VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event evt = new DelegateFactory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event(func, self);
            // CallWithSelf must take exactly one VELNOZOComboSubItem for this conversion to
            // compile.
            VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks the stack slot against OnPointerUpDelegate specifically, not the pointer-down
    /// delegate of the same class.
    /// </summary>
    bool Check_VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate), L, pos);
    }
    /// <summary>
    /// Hands a sub-item pointer-up delegate to ToLua.Push as is.
    /// </summary>
    void Push_VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate(IntPtr L, VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as Action&lt;string, string&gt;; the wrapper's Call and CallWithSelf
    /// must accept two strings.
    /// </summary>
    public System.Action<string, string> System_Action_string_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A null function yields an action that accepts both strings and discards them.
        if (func == null)
        {
            return (string param0, string param1) =>
            {

            };
        }
        // Flag false binds Call, whatever the value of self.
        if (!flag)
        {
            DelegateFactory.System_Action_string_string_Event evt = new DelegateFactory.System_Action_string_string_Event(func);
            System.Action<string, string> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            // Flag true passes self on to the wrapper with the function.
            DelegateFactory.System_Action_string_string_Event evt = new DelegateFactory.System_Action_string_string_Event(func, self);
            System.Action<string, string> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks the slot against the closed generic Action&lt;string, string&gt;, a different type
    /// from Action&lt;bool, string&gt; below.
    /// </summary>
    bool Check_System_Action_string_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, string>), L, pos);
    }
    /// <summary>
    /// Pushes the two-string action without change.
    /// </summary>
    void Push_System_Action_string_string(IntPtr L, System.Action<string, string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as Action&lt;bool, string&gt;, following the same null, flag and
    /// self rules.
    /// </summary>
    public System.Action<bool, string> System_Action_bool_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty action takes a bool and a string and ignores both.
            return (bool param0, string param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.System_Action_bool_string_Event evt = new DelegateFactory.System_Action_bool_string_Event(func);
            // Call must take (bool, string) in that order, or the conversion to Action<bool,
            // string> fails to compile.
            System.Action<bool, string> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.System_Action_bool_string_Event evt = new DelegateFactory.System_Action_bool_string_Event(func, self);
            // The self-bound variant also needs a (bool, string) CallWithSelf.
            System.Action<bool, string> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for Action&lt;bool, string&gt; at stack index pos.
    /// </summary>
    bool Check_System_Action_bool_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<bool, string>), L, pos);
    }
    /// <summary>
    /// Sends the bool-and-string action to the script side.
    /// </summary>
    void Push_System_Action_bool_string(IntPtr L, System.Action<bool, string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as the loader's asset-reference callback closed over GameObject; the
    /// three parameters are an object array, the GameObject and an IAssetRef.
    /// </summary>
    public AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A null function gives a handler that takes all three arguments and does nothing with
        // them.
        if (func == null)
        {
            return (object[] param0, UnityEngine.GameObject param1, AssetBundleSystem.IAssetRef param2) =>
            {

            };
        }
        if (!flag)
        {
            // The GameObject and Sprite closures of the same generic callback each have their own
            // wrapper class, as this line and the Sprite factory below show.
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event(func);
            AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event(func, self);
            AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> ret = evt.CallWithSelf;
            // Stores the MethodInfo of the GameObject wrapper's CallWithSelf.
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Because typeof names the closed type LoadAssetRefCallback&lt;GameObject&gt;, the Sprite
    /// closure is checked separately below.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject>), L, pos);
    }
    /// <summary>
    /// Pushes the GameObject asset-reference callback through ToLua.Push.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject(IntPtr L, AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// The same asset-reference callback, closed over Sprite, so the middle argument is a single
    /// Sprite.
    /// </summary>
    public AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty handler's second parameter is a Sprite, matching the closed delegate type.
            return (object[] param0, UnityEngine.Sprite param1, AssetBundleSystem.IAssetRef param2) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event(func);
            // Binds the Sprite wrapper's Call when the flag is false.
            AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event(func, self);
            AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks the slot against LoadAssetRefCallback&lt;Sprite&gt;.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite>), L, pos);
    }
    /// <summary>
    /// Pushes the single-Sprite callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite(IntPtr L, AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// The array callback closed over Sprite: its middle argument is a Sprite[] rather than one
    /// Sprite, which sets it apart from the factory above.
    /// </summary>
    public AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty handler takes an object array, a Sprite array and an IAssetRef, and
            // ignores them.
            return (object[] param0, UnityEngine.Sprite[] param1, AssetBundleSystem.IAssetRef param2) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event(func);
            // The wrapper's Call must accept a Sprite[] in second position.
            AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event(func, self);
            AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// LoadAssetRefArrayCallback&lt;Sprite&gt; and LoadAssetRefCallback&lt;Sprite&gt; are different
    /// types, so the stack check tells them apart.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite>), L, pos);
    }
    /// <summary>
    /// Pushes the Sprite-array callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite(IntPtr L, AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// The same array callback closed over Shader, so the middle argument is a Shader[].
    /// </summary>
    public AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty handler matches (object[], Shader[], IAssetRef).
            return (object[] param0, UnityEngine.Shader[] param1, AssetBundleSystem.IAssetRef param2) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event(func);
            AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event(func, self);
            // With the flag set, the Shader wrapper's CallWithSelf is bound.
            AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for LoadAssetRefArrayCallback&lt;Shader&gt; at pos.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader>), L, pos);
    }
    /// <summary>
    /// Pushes the Shader-array callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader(IntPtr L, AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as PreLoadAssetRefCallback, which takes only an object array and an
    /// IAssetRef, with no loaded asset argument.
    /// </summary>
    public AssetBundleSystem.Loader.PreLoadAssetRefCallback AssetBundleSystem_Loader_PreLoadAssetRefCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null function gives a two-argument handler that does nothing.
            return (object[] param0, AssetBundleSystem.IAssetRef param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event evt = new DelegateFactory.AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event(func);
            // Call must take (object[], IAssetRef) to bind here.
            AssetBundleSystem.Loader.PreLoadAssetRefCallback ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event evt = new DelegateFactory.AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event(func, self);
            AssetBundleSystem.Loader.PreLoadAssetRefCallback ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for PreLoadAssetRefCallback, a non-generic delegate.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_PreLoadAssetRefCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.PreLoadAssetRefCallback), L, pos);
    }
    /// <summary>
    /// Pushes the preload callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_PreLoadAssetRefCallback(IntPtr L, AssetBundleSystem.Loader.PreLoadAssetRefCallback o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as LoadSpawnPoolCallback, which receives an object array and a
    /// PoolSystem.PooledAsset.
    /// </summary>
    public AssetBundleSystem.Loader.LoadSpawnPoolCallback AssetBundleSystem_Loader_LoadSpawnPoolCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty handler accepts the array and the pooled asset and ignores them.
            return (object[] param0, PoolSystem.PooledAsset param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event(func);
            AssetBundleSystem.Loader.LoadSpawnPoolCallback ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event(func, self);
            // Flag true binds the spawn-pool wrapper's CallWithSelf.
            AssetBundleSystem.Loader.LoadSpawnPoolCallback ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for LoadSpawnPoolCallback at pos.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadSpawnPoolCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadSpawnPoolCallback), L, pos);
    }
    /// <summary>
    /// Pushes the spawn-pool callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadSpawnPoolCallback(IntPtr L, AssetBundleSystem.Loader.LoadSpawnPoolCallback o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// The factory and its delegate type share the name PointerDelegate; the return type and the
    /// local below refer to the delegate, whose single parameter is a PointerEventData.
    /// </summary>
    public PointerDelegate PointerDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null function yields a handler that takes a PointerEventData and does nothing.
            return (UnityEngine.EventSystems.PointerEventData param0) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.PointerDelegate_Event evt = new DelegateFactory.PointerDelegate_Event(func);
            // Binds the wrapper's Call to the PointerDelegate type.
            PointerDelegate ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.PointerDelegate_Event evt = new DelegateFactory.PointerDelegate_Event(func, self);
            PointerDelegate ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks the stack slot against the PointerDelegate type.
    /// </summary>
    bool Check_PointerDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(PointerDelegate), L, pos);
    }
    /// <summary>
    /// Pushes a PointerDelegate through ToLua.Push.
    /// </summary>
    void Push_PointerDelegate(IntPtr L, PointerDelegate o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as TouchEvent.TouchEventListener, whose single argument is the
    /// TouchEvent itself.
    /// </summary>
    public TouchEvent.TouchEventListener TouchEvent_TouchEventListener(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty listener takes the TouchEvent and ignores it.
            return (TouchEvent param0) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.TouchEvent_TouchEventListener_Event evt = new DelegateFactory.TouchEvent_TouchEventListener_Event(func);
            TouchEvent.TouchEventListener ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.TouchEvent_TouchEventListener_Event evt = new DelegateFactory.TouchEvent_TouchEventListener_Event(func, self);
            // With the flag set, the listener wrapper's CallWithSelf is bound.
            TouchEvent.TouchEventListener ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for TouchEvent.TouchEventListener at pos.
    /// </summary>
    bool Check_TouchEvent_TouchEventListener(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TouchEvent.TouchEventListener), L, pos);
    }
    /// <summary>
    /// Pushes the touch listener.
    /// </summary>
    void Push_TouchEvent_TouchEventListener(IntPtr L, TouchEvent.TouchEventListener o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as LoadAssetCallback&lt;SpriteAnimation&gt;, which takes an object
    /// array and the SpriteAnimation and has no IAssetRef argument, unlike the asset-reference
    /// callbacks above.
    /// </summary>
    public AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null function gives an (object[], SpriteAnimation) handler that does nothing.
            return (object[] param0, SpriteAnimation param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event(func);
            AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event evt = new DelegateFactory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event(func, self);
            AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for LoadAssetCallback&lt;SpriteAnimation&gt;.
    /// </summary>
    bool Check_AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation>), L, pos);
    }
    /// <summary>
    /// Pushes the SpriteAnimation load callback.
    /// </summary>
    void Push_AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation(IntPtr L, AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as a five-argument action taking string, string, string, int and
    /// string in that order.
    /// </summary>
    public System.Action<string, string, string, int, string> System_Action_string_string_string_int_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty action lists all five parameters, with the int fourth, so its shape
            // matches the generic arguments exactly.
            return (string param0, string param1, string param2, int param3, string param4) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.System_Action_string_string_string_int_string_Event evt = new DelegateFactory.System_Action_string_string_string_int_string_Event(func);
            // Call must take the same five arguments in the same order for this binding to
            // compile.
            System.Action<string, string, string, int, string> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.System_Action_string_string_string_int_string_Event evt = new DelegateFactory.System_Action_string_string_string_int_string_Event(func, self);
            System.Action<string, string, string, int, string> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for Action&lt;string, string, string, int, string&gt;; any other argument order is a
    /// different type.
    /// </summary>
    bool Check_System_Action_string_string_string_int_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, string, string, int, string>), L, pos);
    }
    /// <summary>
    /// Pushes the five-argument action.
    /// </summary>
    void Push_System_Action_string_string_string_int_string(IntPtr L, System.Action<string, string, string, int, string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as UnityAction&lt;int, VELNOZOWidgetBase&gt;, using the same null,
    /// flag and self rules.
    /// </summary>
    public UnityEngine.Events.UnityAction<int, VELNOZO.VELNOZOWidgetBase> UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null function yields a UnityAction that takes an int and a VELNOZOWidgetBase and
            // does nothing.
            return (int param0, VELNOZO.VELNOZOWidgetBase param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event evt = new DelegateFactory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event(func);
            // UnityAction is UnityEngine's delegate type, so this wrapper is bound to a different
            // delegate family from the System.Action factories above.
            UnityEngine.Events.UnityAction<int, VELNOZO.VELNOZOWidgetBase> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event evt = new DelegateFactory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event(func, self);
            UnityEngine.Events.UnityAction<int, VELNOZO.VELNOZOWidgetBase> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for UnityAction&lt;int, VELNOZOWidgetBase&gt; at pos.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<int, VELNOZO.VELNOZOWidgetBase>), L, pos);
    }
    /// <summary>
    /// Pushes the UnityAction through ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase(IntPtr L, UnityEngine.Events.UnityAction<int, VELNOZO.VELNOZOWidgetBase> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a script function as an Action taking a LoopListView2 and a LoopListViewItem2,
    /// following the same null, flag and self rules.
    /// </summary>
    public System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2> System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty action accepts the list view and the item and ignores both.
            return (SuperScrollView.LoopListView2 param0, SuperScrollView.LoopListViewItem2 param1) =>
            {

            };
        }
        if (!flag)
        {
            DelegateFactory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event evt = new DelegateFactory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event(func);
            System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2> ret = evt.Call;
            evt.method = ret.Method;
            return ret;
        }
        else
        {
            DelegateFactory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event evt = new DelegateFactory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event(func, self);
            // With the flag set, the scroll-list wrapper's CallWithSelf is bound, and its
            // MethodInfo is stored on the next line.
            System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2> ret = evt.CallWithSelf;
            evt.method = ret.Method;
            return ret;
        }
    }
    /// <summary>
    /// Checks for the scroll-list Action type at stack index pos.
    /// </summary>
    bool Check_System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>), L, pos);
    }
}
