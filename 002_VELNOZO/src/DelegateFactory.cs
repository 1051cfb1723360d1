/*
 * Registers conversion routines for 116 delegate types with the LuaInterface binding layer, all
 * taken from the shared factory object. A single static Register call fills four parallel tables.
 * The first is a map from a runtime Type to a DelegateCreate wrapper. The other three are the
 * per-type DelegateTraits and TypeTraits slots and the per-type StackTraits.Push slot. The map is
 * reached through a Type object at run time, while the three generic trait classes are reached
 * through a compile-time type argument, so both kinds of caller find a routine for the same type.
 * Each of the four blocks lists the same delegate types in the same order.
 */
using LuaInterface;
using System;

public partial class DelegateFactory
{
	/// <summary>
	/// Runs four passes of the same shape, each walking the same type list from System.Action to
	/// Application.LogCallback. It takes no input and returns nothing, so its whole effect is on
	/// the shared dict and on static state of the trait classes. The map is cleared first, and each
	/// Push slot is set by plain assignment, so a second call replaces those instead of stacking
	/// them. What a repeated Init does is up to the trait classes.
	/// </summary>
	public static void Register()
	{
		// Clearing first lets Register run again. Without it, a second call would meet every type
		// key already present, and a map whose Add rejects existing keys, as the standard
		// Dictionary does, would fail on the very first entry.
		dict.Clear();
        // Each map entry pairs an exact runtime Type with a DelegateCreate built over a factory
        // method. A lookup by typeof(System.Action) hits this entry, but another delegate type
        // with the same empty signature still needs its own key. The method name is the type's
        // full name with dots replaced by underscores, so System.Action becomes System_Action.
        dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
        // UnityAction and System.Action are separate delegate types even though both take no
        // arguments and return nothing, so a value of one never matches the other's key. Both
        // therefore appear, each with its own factory method.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Generic arguments are appended to the name using C# keyword spellings, so
        // System.Predicate<System.Int32> becomes System_Predicate_int. Predicate<int> and the
        // Func<int, bool> registered further down have identical shapes but are distinct types,
        // and each keeps its own entry.
        dict.Add(typeof(System.Predicate<System.Int32>), new DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<System.Int32>), new DelegateCreate(factory.System_Action_int));
        // Comparison<int> is the comparer shape that List<int>.Sort accepts. No other registered
        // type shares its Type key, so a routine for it is found only through this entry.
        dict.Add(typeof(System.Comparison<System.Int32>), new DelegateCreate(factory.System_Comparison_int));
        // In Func<int, int> the last type argument is the return type, so System_Func_int_int
        // lists the parameter first and the return type second, the same order as the generic
        // argument list.
        dict.Add(typeof(System.Func<System.Int32, System.Int32>), new DelegateCreate(factory.System_Func_int_int));
        // For a delegate declared inside another type, the outer type name stays in both the key
        // and the method name: RectTransform.ReapplyDrivenProperties becomes
        // UnityEngine_RectTransform_ReapplyDrivenProperties. Keeping the outer name keeps nested
        // delegates with the same short name apart.
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // InputField.OnValidateInput returns a value, unlike most entries here. Each entry carries
        // only the Type key and a DelegateCreate, so any handling of a return value belongs to the
        // factory method named for the type.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        // Each closed generic construction is its own Type, so UnityAction<bool> and the
        // UnityAction<float> after it are two keys. A UnityAction over an argument type not listed
        // here, such as UnityAction<double>, has no entry and would not be found in this map.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Boolean>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Single>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float));
        // These two Func types differ only in their return type argument, TMP_FontAsset versus
        // TMP_SpriteAsset. The return type is part of the closed Type, so they form two keys, and
        // the names carry the return type's full namespace to keep them apart.
        dict.Add(typeof(System.Func<System.Int32, System.String, TMPro.TMP_FontAsset>), new DelegateCreate(factory.System_Func_int_string_TMPro_TMP_FontAsset));
        dict.Add(typeof(System.Func<System.Int32, System.String, TMPro.TMP_SpriteAsset>), new DelegateCreate(factory.System_Func_int_string_TMPro_TMP_SpriteAsset));
        dict.Add(typeof(System.Action<TMPro.TMP_TextInfo>), new DelegateCreate(factory.System_Action_TMPro_TMP_TextInfo));
        // Two parameters of the same type are both spelled out, so UnityAction<RectTransform,
        // RectTransform> yields a name that repeats UnityEngine_RectTransform. Repeated arguments
        // are never shortened.
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform));
        // Project delegate types are keyed the same way as library ones.
        // MsgDispatcher.EventHandler is nested, so its outer class appears in the method name,
        // just as for the RectTransform delegate above.
        dict.Add(typeof(MessageSystem.MsgDispatcher.EventHandler), new DelegateCreate(factory.MessageSystem_MsgDispatcher_EventHandler));
        // Parameter order is kept in the name: UnityEngine_AudioSource comes before float.
        // Swapping the generic arguments would give a different type and a different method name.
        dict.Add(typeof(System.Action<UnityEngine.AudioSource, System.Single>), new DelegateCreate(factory.System_Action_UnityEngine_AudioSource_float));
        dict.Add(typeof(System.Action<System.String, System.Int32>), new DelegateCreate(factory.System_Action_string_int));
        dict.Add(typeof(VELNOZO.OnComboMainItemClickDelegate), new DelegateCreate(factory.VELNOZO_OnComboMainItemClickDelegate));
        dict.Add(typeof(VELNOZO.OnComboSubItemClickDelegate), new DelegateCreate(factory.VELNOZO_OnComboSubItemClickDelegate));
        // UnityAction<int> and the earlier Action<int> share a shape but not a Type, so both are
        // kept. Dropping either leaves that type without a map entry.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Int32>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int));
        dict.Add(typeof(VELNOZO.OnPointer_VELNOZOBaseItem_Delegate), new DelegateCreate(factory.VELNOZO_OnPointer_VELNOZOBaseItem_Delegate));
        dict.Add(typeof(VELNOZO.OnVELNOZOBaseItem_Bind_Delegate), new DelegateCreate(factory.VELNOZO_OnVELNOZOBaseItem_Bind_Delegate));
        // On_VELNOZOBaseItem_Bind_Delegate and OnVELNOZOBaseItem_Bind_Delegate just before it are
        // two different type names that differ by one underscore. They are separate keys with
        // separate factory methods and must not be merged when editing this list.
        dict.Add(typeof(VELNOZO.On_VELNOZOBaseItem_Bind_Delegate), new DelegateCreate(factory.VELNOZO_On_VELNOZOBaseItem_Bind_Delegate));
        // Action<bool> repeats the shape of UnityAction<bool> registered earlier. As with the int
        // pair, each delegate family keeps its own key.
        dict.Add(typeof(System.Action<System.Boolean>), new DelegateCreate(factory.System_Action_bool));
        // Func<int, bool> here and Predicate<int> near the top both take an int and return a bool,
        // yet a lookup for one never returns the other's factory.
        dict.Add(typeof(System.Func<System.Int32, System.Boolean>), new DelegateCreate(factory.System_Func_int_bool));
        // Func<bool> takes no arguments, so its name carries only the return type after
        // System_Func.
        dict.Add(typeof(System.Func<System.Boolean>), new DelegateCreate(factory.System_Func_bool));
        // UnityAction<string> and UnityAction<string, bool> after it differ in arity. That makes
        // them different generic definitions, and each needs its own key.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.String>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.String, System.Boolean>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string_bool));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Single, System.Single>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float_float));
        // OnValueChangeDelegate is nested in VELNOZOProgressbarBase. The name joins namespace,
        // outer class and delegate name with underscores.
        dict.Add(typeof(VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate));
        // Mixed project and built-in argument types are spelled in declaration order,
        // VELNOZOEvent, then int, then VELNOZOWidgetBase, giving
        // UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase.
        dict.Add(typeof(UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase));
        dict.Add(typeof(GameLogic.CloneObjectDelegate), new DelegateCreate(factory.GameLogic_CloneObjectDelegate));
        // In UnityAction<int, float, float> the int comes first in both the type and the name, so
        // the segments of the name mirror the order of the parameters.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int_float_float));
        // UnityAction's largest generic form takes four arguments. This entry uses it with four
        // floats, each repeated in the name.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float_float_float_float));
        dict.Add(typeof(VELNOZO.OnPointerEventDelegate), new DelegateCreate(factory.VELNOZO_OnPointerEventDelegate));
        // Action<GameObject> and the Action<VELNOZOWidgetBase> registered later differ only in
        // their argument Type, and the map treats them as unrelated keys.
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        dict.Add(typeof(VELNOZO.OnScrollItemTouch_Delegate), new DelegateCreate(factory.VELNOZO_OnScrollItemTouch_Delegate));
        dict.Add(typeof(VELNOZO.OnScrollCreateGrid_Delegate), new DelegateCreate(factory.VELNOZO_OnScrollCreateGrid_Delegate));
        dict.Add(typeof(System.Action<System.Boolean, System.Boolean>), new DelegateCreate(factory.System_Action_bool_bool));
        // System.Int64 is spelled long, following the C# keyword, so Action<int, int, long>
        // becomes System_Action_int_int_long.
        dict.Add(typeof(System.Action<System.Int32, System.Int32, System.Int64>), new DelegateCreate(factory.System_Action_int_int_long));
        // The non-generic TweenCallback and the TweenCallback<int> registered near the end are
        // different types. The generic one is a separate key with an _int suffix, and neither
        // entry serves the other.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
        // Vector3 and Vector2 arguments make this entry and the next distinct even though both
        // start with int. The three-argument form that adds a float is yet another key.
        dict.Add(typeof(System.Action<System.Int32, UnityEngine.Vector3>), new DelegateCreate(factory.System_Action_int_UnityEngine_Vector3));
        dict.Add(typeof(System.Action<System.Int32, UnityEngine.Vector2>), new DelegateCreate(factory.System_Action_int_UnityEngine_Vector2));
        dict.Add(typeof(System.Action<System.Int32, UnityEngine.Vector2, System.Single>), new DelegateCreate(factory.System_Action_int_UnityEngine_Vector2_float));
        // Action<VELNOZOWidgetBase> takes a project widget type, spelled with its namespace as
        // VELNOZO_VELNOZOWidgetBase.
        dict.Add(typeof(System.Action<VELNOZO.VELNOZOWidgetBase>), new DelegateCreate(factory.System_Action_VELNOZO_VELNOZOWidgetBase));
        dict.Add(typeof(System.Action<UnityEngine.Vector3, UnityEngine.Vector3>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3_UnityEngine_Vector3));
        // This Action takes two Vector3 values and three floats, five type arguments in all, each
        // listed in order in the method name.
        dict.Add(typeof(System.Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float));
        dict.Add(typeof(System.Action<UnityEngine.Vector3>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3));
        dict.Add(typeof(VELNOZO.OnSlotEventDelegate), new DelegateCreate(factory.VELNOZO_OnSlotEventDelegate));
        // OnItemClippedDelegate and OnItemRefreshDelegate are both nested in VELNOZOListView. The
        // outer class name is kept in both the key and the factory name.
        dict.Add(typeof(VELNOZO.VELNOZOListView.OnItemClippedDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOListView_OnItemClippedDelegate));
        dict.Add(typeof(VELNOZO.VELNOZOListView.OnItemRefreshDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOListView_OnItemRefreshDelegate));
        dict.Add(typeof(VELNOZO.BaseScrollView.BindDataDelegate), new DelegateCreate(factory.VELNOZO_BaseScrollView_BindDataDelegate));
        // Action<string> and the UnityAction<string> registered earlier are separate keys. String
        // is spelled with its C# keyword in the name.
        dict.Add(typeof(System.Action<System.String>), new DelegateCreate(factory.System_Action_string));
        dict.Add(typeof(VELNOZO.OnPointerVELNOZOItemBaseDelegate), new DelegateCreate(factory.VELNOZO_OnPointerVELNOZOItemBaseDelegate));
        dict.Add(typeof(VELNOZO.OnVELNOZOItemBaseEventDelegate), new DelegateCreate(factory.VELNOZO_OnVELNOZOItemBaseEventDelegate));
        // VELNOZOComboMainItem and VELNOZOComboSubItem each declare an OnPointerDownDelegate and
        // an OnPointerUpDelegate, giving four distinct types with only two short names. The outer
        // class in each name is what keeps the four factory methods apart.
        dict.Add(typeof(VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate));
        dict.Add(typeof(VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate));
        dict.Add(typeof(VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate));
        dict.Add(typeof(VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate), new DelegateCreate(factory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate));
        dict.Add(typeof(System.Action<System.String, System.String>), new DelegateCreate(factory.System_Action_string_string));
        dict.Add(typeof(System.Action<System.Boolean, System.String>), new DelegateCreate(factory.System_Action_bool_string));
        // LoadAssetRefCallback is a generic delegate, and only the closed forms listed here are
        // registered, GameObject and Sprite. A LoadAssetRefCallback closed over any other asset
        // type is a different Type and finds no entry.
        dict.Add(typeof(AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject>), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject));
        dict.Add(typeof(AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite>), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite));
        // The array callback is registered for Sprite and Shader only. Its Sprite form is a
        // different key from the single-asset LoadAssetRefCallback<Sprite> just above.
        dict.Add(typeof(AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite>), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite));
        dict.Add(typeof(AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader>), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader));
        // PreLoadAssetRefCallback and LoadSpawnPoolCallback are non-generic delegates of the same
        // loader, so each is a single key with no type suffix.
        dict.Add(typeof(AssetBundleSystem.Loader.PreLoadAssetRefCallback), new DelegateCreate(factory.AssetBundleSystem_Loader_PreLoadAssetRefCallback));
        dict.Add(typeof(AssetBundleSystem.Loader.LoadSpawnPoolCallback), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadSpawnPoolCallback));
        // PointerDelegate is written without a namespace, so its factory method name is the bare
        // type name with no prefix.
        dict.Add(typeof(PointerDelegate), new DelegateCreate(factory.PointerDelegate));
        dict.Add(typeof(TouchEvent.TouchEventListener), new DelegateCreate(factory.TouchEvent_TouchEventListener));
        // LoadAssetCallback<SpriteAnimation> is another generic loader callback, separate from the
        // LoadAssetRef forms. SpriteAnimation is written without a namespace, so it has no prefix
        // in the name.
        dict.Add(typeof(AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation>), new DelegateCreate(factory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation));
        // This Action takes five arguments with an int in the fourth position. The name records
        // each one, so System_Action_string_string_string_int_string must match the argument order
        // exactly.
        dict.Add(typeof(System.Action<System.String, System.String, System.String, System.Int32, System.String>), new DelegateCreate(factory.System_Action_string_string_string_int_string));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase));
        // This Action and the Func on the next entry both take a LoopListView2 first, but the Func
        // adds an int and returns a LoopListViewItem2. They are unrelated keys.
        dict.Add(typeof(System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>), new DelegateCreate(factory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2));
        dict.Add(typeof(System.Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2>), new DelegateCreate(factory.System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2));
        dict.Add(typeof(System.Func<System.Int32, System.String>), new DelegateCreate(factory.System_Func_int_string));
        // System.Object is spelled object in the name, as in
        // System_Action_SuperScrollView_LoopListViewItem2_object.
        dict.Add(typeof(System.Action<SuperScrollView.LoopListViewItem2, System.Object>), new DelegateCreate(factory.System_Action_SuperScrollView_LoopListViewItem2_object));
        // PointerEventData lives in UnityEngine.EventSystems, and all three parts of that path
        // appear in the name.
        dict.Add(typeof(System.Action<UnityEngine.EventSystems.PointerEventData>), new DelegateCreate(factory.System_Action_UnityEngine_EventSystems_PointerEventData));
        dict.Add(typeof(System.Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem>), new DelegateCreate(factory.System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem));
        dict.Add(typeof(System.Action<SuperScrollView.LoopGridView>), new DelegateCreate(factory.System_Action_SuperScrollView_LoopGridView));
        // Func<LoopGridView, int, int, int, LoopGridViewItem> has three int parameters between the
        // view and the returned item. The name lists them in that order, with the return type
        // last.
        dict.Add(typeof(System.Func<SuperScrollView.LoopGridView, System.Int32, System.Int32, System.Int32, SuperScrollView.LoopGridViewItem>), new DelegateCreate(factory.System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem));
        dict.Add(typeof(System.Action<System.Int32, System.Single>), new DelegateCreate(factory.System_Action_int_float));
        // The four-int Action here, the three-int one and the two-int one registered later are
        // three separate keys. Arity is part of the generic definition, so Action<int, int> never
        // matches Action<int, int, int>.
        dict.Add(typeof(System.Action<System.Int32, System.Int32, System.Int32, System.Int32>), new DelegateCreate(factory.System_Action_int_int_int_int));
        // Helpers.ResourceHelper.OnDownloadCallback is a project delegate nested in
        // ResourceHelper. Its name keeps both the namespace and the outer class.
        dict.Add(typeof(Helpers.ResourceHelper.OnDownloadCallback), new DelegateCreate(factory.Helpers_ResourceHelper_OnDownloadCallback));
        dict.Add(typeof(System.Action<System.Int32, System.Int32>), new DelegateCreate(factory.System_Action_int_int));
        // OnDownloadProgress is nested in UpdateSystem.UpdateDefines. It is registered
        // independently of the ResourceHelper download callback two entries earlier.
        dict.Add(typeof(UpdateSystem.UpdateDefines.OnDownloadProgress), new DelegateCreate(factory.UpdateSystem_UpdateDefines_OnDownloadProgress));
        dict.Add(typeof(System.Action<System.String, System.Int32, System.Int32>), new DelegateCreate(factory.System_Action_string_int_int));
        dict.Add(typeof(System.Action<System.Single, System.String, System.Single>), new DelegateCreate(factory.System_Action_float_string_float));
        // System.UInt32 is spelled uint in the name, giving
        // System_Action_string_string_string_uint.
        dict.Add(typeof(System.Action<System.String, System.String, System.String, System.UInt32>), new DelegateCreate(factory.System_Action_string_string_string_uint));
        dict.Add(typeof(System.Action<System.Int32, System.String, System.String>), new DelegateCreate(factory.System_Action_int_string_string));
        // Action<float> is the single-float Action. System.Single is spelled float, as in every
        // float segment of these names.
        dict.Add(typeof(System.Action<System.Single>), new DelegateCreate(factory.System_Action_float));
        dict.Add(typeof(System.Action<System.String, System.String, System.String>), new DelegateCreate(factory.System_Action_string_string_string));
        dict.Add(typeof(System.Action<System.String, System.String, System.Single>), new DelegateCreate(factory.System_Action_string_string_float));
        dict.Add(typeof(System.Action<System.String, UnityEngine.GameObject>), new DelegateCreate(factory.System_Action_string_UnityEngine_GameObject));
        // IAssetRef is an interface used as an argument type. The key works the same way for
        // interface, class and struct arguments, since only the closed delegate Type matters.
        dict.Add(typeof(System.Action<UnityEngine.GameObject, AssetBundleSystem.IAssetRef>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef));
        // An array argument gets a plural in the name rather than brackets. Action<object[]>
        // becomes System_Action_objects, and byte[] further down becomes bytes in
        // System_Action_bool_bytes_string. Action<object[]> is a single-parameter delegate whose
        // one argument is the whole array.
        dict.Add(typeof(System.Action<System.Object[]>), new DelegateCreate(factory.System_Action_objects));
        dict.Add(typeof(IsoTilemapGame.OnSundriseCreate_Delegate), new DelegateCreate(factory.IsoTilemapGame_OnSundriseCreate_Delegate));
        // Func<int, int, string, bool> returns a bool after three parameters. As with every Func
        // here, the last type argument and the last name segment are the return type.
        dict.Add(typeof(System.Func<System.Int32, System.Int32, System.String, System.Boolean>), new DelegateCreate(factory.System_Func_int_int_string_bool));
        dict.Add(typeof(System.Action<UnityEngine.Vector3, System.Int32>), new DelegateCreate(factory.System_Action_UnityEngine_Vector3_int));
        // WorldObject.WorldObjectData is the single parameter and bool the return type, so this
        // Func is keyed apart from the int-taking Func<int, bool> above.
        dict.Add(typeof(System.Func<WorldObject.WorldObjectData, System.Boolean>), new DelegateCreate(factory.System_Func_WorldObject_WorldObjectData_bool));
        dict.Add(typeof(System.Action<System.String, System.Single>), new DelegateCreate(factory.System_Action_string_float));
        dict.Add(typeof(System.Action<System.Int32, System.Int32, System.Int32>), new DelegateCreate(factory.System_Action_int_int_int));
        // Lua.VELNOZOWindowLua appears as an argument type, and its namespace is carried into the
        // name as Lua_VELNOZOWindowLua, like any other namespace.
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.String, Lua.VELNOZOWindowLua>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua));
        // TimerComponent.TimeDelegate and the two NetworkManagerBase socket delegates after it are
        // nested project delegates. Each gets one key and one DelegateCreate, like the rest.
        dict.Add(typeof(Common.TimerComponent.TimeDelegate), new DelegateCreate(factory.Common_TimerComponent_TimeDelegate));
        // Action<uint> is the unsigned single-argument Action, and its name ends in uint.
        dict.Add(typeof(System.Action<System.UInt32>), new DelegateCreate(factory.System_Action_uint));
        dict.Add(typeof(NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate), new DelegateCreate(factory.NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate));
        dict.Add(typeof(NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate), new DelegateCreate(factory.NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate));
        // EnhancedScrollerLua declares two delegate types, GetPrefabIndex and GetCellHeight. Each
        // gets a separate key under its nested name.
        dict.Add(typeof(Lua.EnhancedScrollerLua.GetPrefabIndex), new DelegateCreate(factory.Lua_EnhancedScrollerLua_GetPrefabIndex));
        dict.Add(typeof(Lua.EnhancedScrollerLua.GetCellHeight), new DelegateCreate(factory.Lua_EnhancedScrollerLua_GetCellHeight));
        // Action<DOTweenAnimation> carries the DG.Tweening namespace into the name as DG_Tweening.
        dict.Add(typeof(System.Action<DG.Tweening.DOTweenAnimation>), new DelegateCreate(factory.System_Action_DG_Tweening_DOTweenAnimation));
        // TweenCallback<int> is the generic counterpart of the plain TweenCallback registered
        // earlier, and its entry carries the _int suffix.
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Int32>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        // Func<float> takes no arguments and returns a float. It and Func<bool> are the only two
        // no-argument Func types in the list.
        dict.Add(typeof(System.Func<System.Single>), new DelegateCreate(factory.System_Func_float));
        dict.Add(typeof(System.Action<System.Boolean, System.Byte[], System.String>), new DelegateCreate(factory.System_Action_bool_bytes_string));
        // Func<LogType, object, bool> takes a Unity LogType and an object and returns a bool.
        // LogType keeps its UnityEngine prefix in the name, while object is spelled as the
        // keyword.
        dict.Add(typeof(System.Func<UnityEngine.LogType, System.Object, System.Boolean>), new DelegateCreate(factory.System_Func_UnityEngine_LogType_object_bool));
        // The last three entries are delegate types declared inside UnityEngine.Application, so
        // each name keeps UnityEngine_Application before the delegate name. LogCallback is the
        // 116th and final map entry, matching the final entry of each later block.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));

		// The second block hands each factory method to DelegateTraits<T> for the same type T. A
		// generic static class keeps separate static state per closed type argument, so each
		// statement fills a different slot, reached through T rather than through a Type key in
		// dict. The method group is passed directly rather than wrapped in DelegateCreate, so its
		// conversion follows whatever parameter type Init declares.
		DelegateTraits<System.Action>.Init(factory.System_Action);
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
        DelegateTraits<System.Predicate<System.Int32> >.Init(factory.System_Predicate_int);
        DelegateTraits<System.Action<System.Int32> >.Init(factory.System_Action_int);
        DelegateTraits<System.Comparison<System.Int32> >.Init(factory.System_Comparison_int);
        DelegateTraits<System.Func<System.Int32, System.Int32> >.Init(factory.System_Func_int_int);
        DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean> >.Init(factory.UnityEngine_Events_UnityAction_bool);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Single> >.Init(factory.UnityEngine_Events_UnityAction_float);
        DelegateTraits<System.Func<System.Int32, System.String, TMPro.TMP_FontAsset> >.Init(factory.System_Func_int_string_TMPro_TMP_FontAsset);
        DelegateTraits<System.Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> >.Init(factory.System_Func_int_string_TMPro_TMP_SpriteAsset);
        DelegateTraits<System.Action<TMPro.TMP_TextInfo> >.Init(factory.System_Action_TMPro_TMP_TextInfo);
        // Spacing inside the angle brackets differs from the map block, for example '> >' against
        // '>>', and has no effect on the type. The closed type still has to be the one keyed in
        // the map for the two tables to describe the same type.
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.RectTransform,UnityEngine.RectTransform> >.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform);
        DelegateTraits<MessageSystem.MsgDispatcher.EventHandler>.Init(factory.MessageSystem_MsgDispatcher_EventHandler);
        DelegateTraits<System.Action<UnityEngine.AudioSource,System.Single> >.Init(factory.System_Action_UnityEngine_AudioSource_float);
        DelegateTraits<System.Action<System.String,System.Int32> >.Init(factory.System_Action_string_int);
        // Project delegate types use the same per-type slot.
        // DelegateTraits<OnComboMainItemClickDelegate> and
        // DelegateTraits<OnComboSubItemClickDelegate> are two independent static classes at run
        // time.
        DelegateTraits<VELNOZO.OnComboMainItemClickDelegate>.Init(factory.VELNOZO_OnComboMainItemClickDelegate);
        DelegateTraits<VELNOZO.OnComboSubItemClickDelegate>.Init(factory.VELNOZO_OnComboSubItemClickDelegate);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Int32> >.Init(factory.UnityEngine_Events_UnityAction_int);
        DelegateTraits<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>.Init(factory.VELNOZO_OnPointer_VELNOZOBaseItem_Delegate);
        DelegateTraits<VELNOZO.OnVELNOZOBaseItem_Bind_Delegate>.Init(factory.VELNOZO_OnVELNOZOBaseItem_Bind_Delegate);
        DelegateTraits<VELNOZO.On_VELNOZOBaseItem_Bind_Delegate>.Init(factory.VELNOZO_On_VELNOZOBaseItem_Bind_Delegate);
        DelegateTraits<System.Action<System.Boolean> >.Init(factory.System_Action_bool);
        DelegateTraits<System.Func<System.Int32, System.Boolean> >.Init(factory.System_Func_int_bool);
        DelegateTraits<System.Func<System.Boolean> >.Init(factory.System_Func_bool);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String> >.Init(factory.UnityEngine_Events_UnityAction_string);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String,System.Boolean> >.Init(factory.UnityEngine_Events_UnityAction_string_bool);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Single,System.Single> >.Init(factory.UnityEngine_Events_UnityAction_float_float);
        DelegateTraits<VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate>.Init(factory.VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate);
        DelegateTraits<UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent,System.Int32,VELNOZO.VELNOZOWidgetBase> >.Init(factory.UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase);
        DelegateTraits<GameLogic.CloneObjectDelegate>.Init(factory.GameLogic_CloneObjectDelegate);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Int32,System.Single,System.Single> >.Init(factory.UnityEngine_Events_UnityAction_int_float_float);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Single,System.Single,System.Single,System.Single> >.Init(factory.UnityEngine_Events_UnityAction_float_float_float_float);
        DelegateTraits<VELNOZO.OnPointerEventDelegate>.Init(factory.VELNOZO_OnPointerEventDelegate);
        DelegateTraits<System.Action<UnityEngine.GameObject> >.Init(factory.System_Action_UnityEngine_GameObject);
        DelegateTraits<VELNOZO.OnScrollItemTouch_Delegate>.Init(factory.VELNOZO_OnScrollItemTouch_Delegate);
        DelegateTraits<VELNOZO.OnScrollCreateGrid_Delegate>.Init(factory.VELNOZO_OnScrollCreateGrid_Delegate);
        DelegateTraits<System.Action<System.Boolean,System.Boolean> >.Init(factory.System_Action_bool_bool);
        DelegateTraits<System.Action<System.Int32,System.Int32,System.Int64> >.Init(factory.System_Action_int_int_long);
        DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
        DelegateTraits<System.Action<System.Int32,UnityEngine.Vector3> >.Init(factory.System_Action_int_UnityEngine_Vector3);
        DelegateTraits<System.Action<System.Int32,UnityEngine.Vector2> >.Init(factory.System_Action_int_UnityEngine_Vector2);
        DelegateTraits<System.Action<System.Int32,UnityEngine.Vector2,System.Single> >.Init(factory.System_Action_int_UnityEngine_Vector2_float);
        DelegateTraits<System.Action<VELNOZO.VELNOZOWidgetBase> >.Init(factory.System_Action_VELNOZO_VELNOZOWidgetBase);
        DelegateTraits<System.Action<UnityEngine.Vector3,UnityEngine.Vector3> >.Init(factory.System_Action_UnityEngine_Vector3_UnityEngine_Vector3);
        DelegateTraits<System.Action<UnityEngine.Vector3,UnityEngine.Vector3,System.Single,System.Single,System.Single> >.Init(factory.System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float);
        DelegateTraits<System.Action<UnityEngine.Vector3> >.Init(factory.System_Action_UnityEngine_Vector3);
        DelegateTraits<VELNOZO.OnSlotEventDelegate>.Init(factory.VELNOZO_OnSlotEventDelegate);
        DelegateTraits<VELNOZO.VELNOZOListView.OnItemClippedDelegate>.Init(factory.VELNOZO_VELNOZOListView_OnItemClippedDelegate);
        DelegateTraits<VELNOZO.VELNOZOListView.OnItemRefreshDelegate>.Init(factory.VELNOZO_VELNOZOListView_OnItemRefreshDelegate);
        DelegateTraits<VELNOZO.BaseScrollView.BindDataDelegate>.Init(factory.VELNOZO_BaseScrollView_BindDataDelegate);
        DelegateTraits<System.Action<System.String> >.Init(factory.System_Action_string);
        DelegateTraits<VELNOZO.OnPointerVELNOZOItemBaseDelegate>.Init(factory.VELNOZO_OnPointerVELNOZOItemBaseDelegate);
        DelegateTraits<VELNOZO.OnVELNOZOItemBaseEventDelegate>.Init(factory.VELNOZO_OnVELNOZOItemBaseEventDelegate);
        DelegateTraits<VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate>.Init(factory.VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate);
        DelegateTraits<VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate>.Init(factory.VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate);
        DelegateTraits<VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate>.Init(factory.VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate);
        DelegateTraits<VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate>.Init(factory.VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate);
        DelegateTraits<System.Action<System.String,System.String> >.Init(factory.System_Action_string_string);
        DelegateTraits<System.Action<System.Boolean,System.String> >.Init(factory.System_Action_bool_string);
        // Each closed generic form gets its own DelegateTraits slot. The
        // LoadAssetRefCallback<GameObject> and <Sprite> statements configure two separate static
        // states, matching the two map keys.
        DelegateTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> >.Init(factory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject);
        DelegateTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> >.Init(factory.AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite);
        DelegateTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> >.Init(factory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite);
        DelegateTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> >.Init(factory.AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader);
        DelegateTraits<AssetBundleSystem.Loader.PreLoadAssetRefCallback>.Init(factory.AssetBundleSystem_Loader_PreLoadAssetRefCallback);
        DelegateTraits<AssetBundleSystem.Loader.LoadSpawnPoolCallback>.Init(factory.AssetBundleSystem_Loader_LoadSpawnPoolCallback);
        // PointerDelegate is the 68th statement in each of the four blocks. Counting positions
        // this way is a quick check that the blocks still line up after an edit.
        DelegateTraits<PointerDelegate>.Init(factory.PointerDelegate);
        DelegateTraits<TouchEvent.TouchEventListener>.Init(factory.TouchEvent_TouchEventListener);
        DelegateTraits<AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> >.Init(factory.AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation);
        DelegateTraits<System.Action<System.String,System.String,System.String,System.Int32,System.String> >.Init(factory.System_Action_string_string_string_int_string);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Int32,VELNOZO.VELNOZOWidgetBase> >.Init(factory.UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase);
        DelegateTraits<System.Action<SuperScrollView.LoopListView2,SuperScrollView.LoopListViewItem2> >.Init(factory.System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2);
        // This Func keeps a space after each comma, while the Action on the previous statement
        // does not. Spacing inside a type argument list never changes the type.
        DelegateTraits<System.Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2> >.Init(factory.System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2);
        DelegateTraits<System.Func<System.Int32, System.String> >.Init(factory.System_Func_int_string);
        DelegateTraits<System.Action<SuperScrollView.LoopListViewItem2,System.Object> >.Init(factory.System_Action_SuperScrollView_LoopListViewItem2_object);
        DelegateTraits<System.Action<UnityEngine.EventSystems.PointerEventData> >.Init(factory.System_Action_UnityEngine_EventSystems_PointerEventData);
        DelegateTraits<System.Action<SuperScrollView.LoopGridView,SuperScrollView.LoopGridViewItem> >.Init(factory.System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem);
        DelegateTraits<System.Action<SuperScrollView.LoopGridView> >.Init(factory.System_Action_SuperScrollView_LoopGridView);
        DelegateTraits<System.Func<SuperScrollView.LoopGridView, System.Int32, System.Int32, System.Int32, SuperScrollView.LoopGridViewItem> >.Init(factory.System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem);
        DelegateTraits<System.Action<System.Int32,System.Single> >.Init(factory.System_Action_int_float);
        DelegateTraits<System.Action<System.Int32,System.Int32,System.Int32,System.Int32> >.Init(factory.System_Action_int_int_int_int);
        DelegateTraits<Helpers.ResourceHelper.OnDownloadCallback>.Init(factory.Helpers_ResourceHelper_OnDownloadCallback);
        DelegateTraits<System.Action<System.Int32,System.Int32> >.Init(factory.System_Action_int_int);
        DelegateTraits<UpdateSystem.UpdateDefines.OnDownloadProgress>.Init(factory.UpdateSystem_UpdateDefines_OnDownloadProgress);
        DelegateTraits<System.Action<System.String,System.Int32,System.Int32> >.Init(factory.System_Action_string_int_int);
        DelegateTraits<System.Action<System.Single,System.String,System.Single> >.Init(factory.System_Action_float_string_float);
        DelegateTraits<System.Action<System.String,System.String,System.String,System.UInt32> >.Init(factory.System_Action_string_string_string_uint);
        DelegateTraits<System.Action<System.Int32,System.String,System.String> >.Init(factory.System_Action_int_string_string);
        DelegateTraits<System.Action<System.Single> >.Init(factory.System_Action_float);
        DelegateTraits<System.Action<System.String,System.String,System.String> >.Init(factory.System_Action_string_string_string);
        DelegateTraits<System.Action<System.String,System.String,System.Single> >.Init(factory.System_Action_string_string_float);
        DelegateTraits<System.Action<System.String,UnityEngine.GameObject> >.Init(factory.System_Action_string_UnityEngine_GameObject);
        DelegateTraits<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> >.Init(factory.System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef);
        // Action<object[]> is the 95th type in every block. Here '>>' closes both generic argument
        // lists with no space, which C# accepts.
        DelegateTraits<System.Action<System.Object[]>>.Init(factory.System_Action_objects);
        DelegateTraits<IsoTilemapGame.OnSundriseCreate_Delegate>.Init(factory.IsoTilemapGame_OnSundriseCreate_Delegate);
        DelegateTraits<System.Func<System.Int32, System.Int32, System.String, System.Boolean> >.Init(factory.System_Func_int_int_string_bool);
        DelegateTraits<System.Action<UnityEngine.Vector3,System.Int32> >.Init(factory.System_Action_UnityEngine_Vector3_int);
        DelegateTraits<System.Func<WorldObject.WorldObjectData, System.Boolean> >.Init(factory.System_Func_WorldObject_WorldObjectData_bool);
        DelegateTraits<System.Action<System.String,System.Single> >.Init(factory.System_Action_string_float);
        DelegateTraits<System.Action<System.Int32,System.Int32,System.Int32> >.Init(factory.System_Action_int_int_int);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String,Lua.VELNOZOWindowLua> >.Init(factory.UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua);
        DelegateTraits<Common.TimerComponent.TimeDelegate>.Init(factory.Common_TimerComponent_TimeDelegate);
        DelegateTraits<System.Action<System.UInt32> >.Init(factory.System_Action_uint);
        DelegateTraits<NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate>.Init(factory.NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate);
        DelegateTraits<NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate>.Init(factory.NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate);
        DelegateTraits<Lua.EnhancedScrollerLua.GetPrefabIndex>.Init(factory.Lua_EnhancedScrollerLua_GetPrefabIndex);
        DelegateTraits<Lua.EnhancedScrollerLua.GetCellHeight>.Init(factory.Lua_EnhancedScrollerLua_GetCellHeight);
        DelegateTraits<System.Action<DG.Tweening.DOTweenAnimation> >.Init(factory.System_Action_DG_Tweening_DOTweenAnimation);
        DelegateTraits<DG.Tweening.TweenCallback<System.Int32> >.Init(factory.DG_Tweening_TweenCallback_int);
        DelegateTraits<System.Func<System.Single>>.Init(factory.System_Func_float);
        DelegateTraits<System.Action<System.Boolean,System.Byte[],System.String> >.Init(factory.System_Action_bool_bytes_string);
        DelegateTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean> >.Init(factory.System_Func_UnityEngine_LogType_object_bool);
        DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
        // LogCallback closes the DelegateTraits block as it closes the map, as the 116th
        // statement.
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);


        // The third block gives TypeTraits<T> the factory method named with a Check_ prefix in
        // front of the same suffix used above, so System.Action pairs with Check_System_Action.
        // Each closed TypeTraits<T> holds its own static state, and the order again follows the
        // map from System.Action through LogCallback.
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<System.Predicate<System.Int32> >.Init(factory.Check_System_Predicate_int);
        TypeTraits<System.Action<System.Int32> >.Init(factory.Check_System_Action_int);
        TypeTraits<System.Comparison<System.Int32> >.Init(factory.Check_System_Comparison_int);
        TypeTraits<System.Func<System.Int32, System.Int32> >.Init(factory.Check_System_Func_int_int);
        // Nested delegate types keep their outer class in the Check_ name too, as in
        // Check_UnityEngine_RectTransform_ReapplyDrivenProperties.
        TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
        TypeTraits<UnityEngine.Events.UnityAction<System.Boolean> >.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
        TypeTraits<UnityEngine.Events.UnityAction<System.Single> >.Init(factory.Check_UnityEngine_Events_UnityAction_float);
        TypeTraits<System.Func<System.Int32, System.String, TMPro.TMP_FontAsset> >.Init(factory.Check_System_Func_int_string_TMPro_TMP_FontAsset);
        TypeTraits<System.Func<System.Int32, System.String, TMPro.TMP_SpriteAsset> >.Init(factory.Check_System_Func_int_string_TMPro_TMP_SpriteAsset);
        TypeTraits<System.Action<TMPro.TMP_TextInfo> >.Init(factory.Check_System_Action_TMPro_TMP_TextInfo);
        TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.RectTransform,UnityEngine.RectTransform> >.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform);
        TypeTraits<MessageSystem.MsgDispatcher.EventHandler>.Init(factory.Check_MessageSystem_MsgDispatcher_EventHandler);
        TypeTraits<System.Action<UnityEngine.AudioSource,System.Single> >.Init(factory.Check_System_Action_UnityEngine_AudioSource_float);
        TypeTraits<System.Action<System.String,System.Int32> >.Init(factory.Check_System_Action_string_int);
        TypeTraits<VELNOZO.OnComboMainItemClickDelegate>.Init(factory.Check_VELNOZO_OnComboMainItemClickDelegate);
        TypeTraits<VELNOZO.OnComboSubItemClickDelegate>.Init(factory.Check_VELNOZO_OnComboSubItemClickDelegate);
        TypeTraits<UnityEngine.Events.UnityAction<System.Int32> >.Init(factory.Check_UnityEngine_Events_UnityAction_int);
        TypeTraits<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>.Init(factory.Check_VELNOZO_OnPointer_VELNOZOBaseItem_Delegate);
        TypeTraits<VELNOZO.OnVELNOZOBaseItem_Bind_Delegate>.Init(factory.Check_VELNOZO_OnVELNOZOBaseItem_Bind_Delegate);
        // The two BaseItem bind delegates whose names differ by one underscore each get their own
        // Check_ method, and the pair must be kept apart here exactly as in the map.
        TypeTraits<VELNOZO.On_VELNOZOBaseItem_Bind_Delegate>.Init(factory.Check_VELNOZO_On_VELNOZOBaseItem_Bind_Delegate);
        TypeTraits<System.Action<System.Boolean> >.Init(factory.Check_System_Action_bool);
        TypeTraits<System.Func<System.Int32, System.Boolean> >.Init(factory.Check_System_Func_int_bool);
        TypeTraits<System.Func<System.Boolean> >.Init(factory.Check_System_Func_bool);
        TypeTraits<UnityEngine.Events.UnityAction<System.String> >.Init(factory.Check_UnityEngine_Events_UnityAction_string);
        TypeTraits<UnityEngine.Events.UnityAction<System.String,System.Boolean> >.Init(factory.Check_UnityEngine_Events_UnityAction_string_bool);
        TypeTraits<UnityEngine.Events.UnityAction<System.Single,System.Single> >.Init(factory.Check_UnityEngine_Events_UnityAction_float_float);
        TypeTraits<VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate>.Init(factory.Check_VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate);
        TypeTraits<UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent,System.Int32,VELNOZO.VELNOZOWidgetBase> >.Init(factory.Check_UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase);
        TypeTraits<GameLogic.CloneObjectDelegate>.Init(factory.Check_GameLogic_CloneObjectDelegate);
        TypeTraits<UnityEngine.Events.UnityAction<System.Int32,System.Single,System.Single> >.Init(factory.Check_UnityEngine_Events_UnityAction_int_float_float);
        TypeTraits<UnityEngine.Events.UnityAction<System.Single,System.Single,System.Single,System.Single> >.Init(factory.Check_UnityEngine_Events_UnityAction_float_float_float_float);
        TypeTraits<VELNOZO.OnPointerEventDelegate>.Init(factory.Check_VELNOZO_OnPointerEventDelegate);
        TypeTraits<System.Action<UnityEngine.GameObject> >.Init(factory.Check_System_Action_UnityEngine_GameObject);
        TypeTraits<VELNOZO.OnScrollItemTouch_Delegate>.Init(factory.Check_VELNOZO_OnScrollItemTouch_Delegate);
        TypeTraits<VELNOZO.OnScrollCreateGrid_Delegate>.Init(factory.Check_VELNOZO_OnScrollCreateGrid_Delegate);
        TypeTraits<System.Action<System.Boolean,System.Boolean> >.Init(factory.Check_System_Action_bool_bool);
        TypeTraits<System.Action<System.Int32,System.Int32,System.Int64> >.Init(factory.Check_System_Action_int_int_long);
        TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        TypeTraits<System.Action<System.Int32,UnityEngine.Vector3> >.Init(factory.Check_System_Action_int_UnityEngine_Vector3);
        TypeTraits<System.Action<System.Int32,UnityEngine.Vector2> >.Init(factory.Check_System_Action_int_UnityEngine_Vector2);
        TypeTraits<System.Action<System.Int32,UnityEngine.Vector2,System.Single> >.Init(factory.Check_System_Action_int_UnityEngine_Vector2_float);
        TypeTraits<System.Action<VELNOZO.VELNOZOWidgetBase> >.Init(factory.Check_System_Action_VELNOZO_VELNOZOWidgetBase);
        TypeTraits<System.Action<UnityEngine.Vector3,UnityEngine.Vector3> >.Init(factory.Check_System_Action_UnityEngine_Vector3_UnityEngine_Vector3);
        TypeTraits<System.Action<UnityEngine.Vector3,UnityEngine.Vector3,System.Single,System.Single,System.Single> >.Init(factory.Check_System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float);
        TypeTraits<System.Action<UnityEngine.Vector3> >.Init(factory.Check_System_Action_UnityEngine_Vector3);
        TypeTraits<VELNOZO.OnSlotEventDelegate>.Init(factory.Check_VELNOZO_OnSlotEventDelegate);
        TypeTraits<VELNOZO.VELNOZOListView.OnItemClippedDelegate>.Init(factory.Check_VELNOZO_VELNOZOListView_OnItemClippedDelegate);
        TypeTraits<VELNOZO.VELNOZOListView.OnItemRefreshDelegate>.Init(factory.Check_VELNOZO_VELNOZOListView_OnItemRefreshDelegate);
        TypeTraits<VELNOZO.BaseScrollView.BindDataDelegate>.Init(factory.Check_VELNOZO_BaseScrollView_BindDataDelegate);
        TypeTraits<System.Action<System.String> >.Init(factory.Check_System_Action_string);
        TypeTraits<VELNOZO.OnPointerVELNOZOItemBaseDelegate>.Init(factory.Check_VELNOZO_OnPointerVELNOZOItemBaseDelegate);
        TypeTraits<VELNOZO.OnVELNOZOItemBaseEventDelegate>.Init(factory.Check_VELNOZO_OnVELNOZOItemBaseEventDelegate);
        TypeTraits<VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate>.Init(factory.Check_VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate);
        TypeTraits<VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate>.Init(factory.Check_VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate);
        TypeTraits<VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate>.Init(factory.Check_VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate);
        TypeTraits<VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate>.Init(factory.Check_VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate);
        TypeTraits<System.Action<System.String,System.String> >.Init(factory.Check_System_Action_string_string);
        TypeTraits<System.Action<System.Boolean,System.String> >.Init(factory.Check_System_Action_bool_string);
        // Check_ methods are named per closed generic form, so LoadAssetRefCallback<GameObject>
        // and LoadAssetRefCallback<Sprite> each pass their own method to their own TypeTraits
        // slot.
        TypeTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject> >.Init(factory.Check_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject);
        TypeTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite> >.Init(factory.Check_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite);
        TypeTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite> >.Init(factory.Check_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite);
        TypeTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader> >.Init(factory.Check_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader);
        TypeTraits<AssetBundleSystem.Loader.PreLoadAssetRefCallback>.Init(factory.Check_AssetBundleSystem_Loader_PreLoadAssetRefCallback);
        TypeTraits<AssetBundleSystem.Loader.LoadSpawnPoolCallback>.Init(factory.Check_AssetBundleSystem_Loader_LoadSpawnPoolCallback);
        TypeTraits<PointerDelegate>.Init(factory.Check_PointerDelegate);
        TypeTraits<TouchEvent.TouchEventListener>.Init(factory.Check_TouchEvent_TouchEventListener);
        TypeTraits<AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation> >.Init(factory.Check_AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation);
        TypeTraits<System.Action<System.String,System.String,System.String,System.Int32,System.String> >.Init(factory.Check_System_Action_string_string_string_int_string);
        TypeTraits<UnityEngine.Events.UnityAction<System.Int32,VELNOZO.VELNOZOWidgetBase> >.Init(factory.Check_UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase);
        TypeTraits<System.Action<SuperScrollView.LoopListView2,SuperScrollView.LoopListViewItem2> >.Init(factory.Check_System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2);
        TypeTraits<System.Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2> >.Init(factory.Check_System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2);
        TypeTraits<System.Func<System.Int32, System.String> >.Init(factory.Check_System_Func_int_string);
        TypeTraits<System.Action<SuperScrollView.LoopListViewItem2,System.Object> >.Init(factory.Check_System_Action_SuperScrollView_LoopListViewItem2_object);
        TypeTraits<System.Action<UnityEngine.EventSystems.PointerEventData> >.Init(factory.Check_System_Action_UnityEngine_EventSystems_PointerEventData);
        TypeTraits<System.Action<SuperScrollView.LoopGridView,SuperScrollView.LoopGridViewItem> >.Init(factory.Check_System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem);
        TypeTraits<System.Action<SuperScrollView.LoopGridView> >.Init(factory.Check_System_Action_SuperScrollView_LoopGridView);
        TypeTraits<System.Func<SuperScrollView.LoopGridView, System.Int32, System.Int32, System.Int32, SuperScrollView.LoopGridViewItem> >.Init(factory.Check_System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem);
        TypeTraits<System.Action<System.Int32,System.Single> >.Init(factory.Check_System_Action_int_float);
        TypeTraits<System.Action<System.Int32,System.Int32,System.Int32,System.Int32> >.Init(factory.Check_System_Action_int_int_int_int);
        TypeTraits<Helpers.ResourceHelper.OnDownloadCallback>.Init(factory.Check_Helpers_ResourceHelper_OnDownloadCallback);
        TypeTraits<System.Action<System.Int32,System.Int32> >.Init(factory.Check_System_Action_int_int);
        TypeTraits<UpdateSystem.UpdateDefines.OnDownloadProgress>.Init(factory.Check_UpdateSystem_UpdateDefines_OnDownloadProgress);
        TypeTraits<System.Action<System.String,System.Int32,System.Int32> >.Init(factory.Check_System_Action_string_int_int);
        TypeTraits<System.Action<System.Single,System.String,System.Single> >.Init(factory.Check_System_Action_float_string_float);
        TypeTraits<System.Action<System.String,System.String,System.String,System.UInt32> >.Init(factory.Check_System_Action_string_string_string_uint);
        TypeTraits<System.Action<System.Int32,System.String,System.String> >.Init(factory.Check_System_Action_int_string_string);
        TypeTraits<System.Action<System.Single> >.Init(factory.Check_System_Action_float);
        TypeTraits<System.Action<System.String,System.String,System.String> >.Init(factory.Check_System_Action_string_string_string);
        TypeTraits<System.Action<System.String,System.String,System.Single> >.Init(factory.Check_System_Action_string_string_float);
        TypeTraits<System.Action<System.String,UnityEngine.GameObject> >.Init(factory.Check_System_Action_string_UnityEngine_GameObject);
        TypeTraits<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> >.Init(factory.Check_System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef);
        // The object-array Action keeps the plural objects spelling in its Check_ name, matching
        // its map entry.
        TypeTraits<System.Action<System.Object[]>>.Init(factory.Check_System_Action_objects);
        TypeTraits<IsoTilemapGame.OnSundriseCreate_Delegate>.Init(factory.Check_IsoTilemapGame_OnSundriseCreate_Delegate);
        TypeTraits<System.Func<System.Int32, System.Int32, System.String, System.Boolean> >.Init(factory.Check_System_Func_int_int_string_bool);
        TypeTraits<System.Action<UnityEngine.Vector3,System.Int32> >.Init(factory.Check_System_Action_UnityEngine_Vector3_int);
        TypeTraits<System.Func<WorldObject.WorldObjectData, System.Boolean> >.Init(factory.Check_System_Func_WorldObject_WorldObjectData_bool);
        TypeTraits<System.Action<System.String,System.Single> >.Init(factory.Check_System_Action_string_float);
        TypeTraits<System.Action<System.Int32,System.Int32,System.Int32> >.Init(factory.Check_System_Action_int_int_int);
        TypeTraits<UnityEngine.Events.UnityAction<System.String,Lua.VELNOZOWindowLua> >.Init(factory.Check_UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua);
        TypeTraits<Common.TimerComponent.TimeDelegate>.Init(factory.Check_Common_TimerComponent_TimeDelegate);
        TypeTraits<System.Action<System.UInt32> >.Init(factory.Check_System_Action_uint);
        TypeTraits<NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate>.Init(factory.Check_NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate);
        TypeTraits<NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate>.Init(factory.Check_NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate);
        TypeTraits<Lua.EnhancedScrollerLua.GetPrefabIndex>.Init(factory.Check_Lua_EnhancedScrollerLua_GetPrefabIndex);
        TypeTraits<Lua.EnhancedScrollerLua.GetCellHeight>.Init(factory.Check_Lua_EnhancedScrollerLua_GetCellHeight);
        TypeTraits<System.Action<DG.Tweening.DOTweenAnimation> >.Init(factory.Check_System_Action_DG_Tweening_DOTweenAnimation);
        TypeTraits<DG.Tweening.TweenCallback<System.Int32> >.Init(factory.Check_DG_Tweening_TweenCallback_int);
        TypeTraits<System.Func<System.Single>>.Init(factory.Check_System_Func_float);
        // Check_System_Action_bool_bytes_string follows the same plural spelling for byte[] as its
        // map entry.
        TypeTraits<System.Action<System.Boolean,System.Byte[],System.String> >.Init(factory.Check_System_Action_bool_bytes_string);
        TypeTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean> >.Init(factory.Check_System_Func_UnityEngine_LogType_object_bool);
        TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        // This is the 116th and last TypeTraits statement, matching LogCallback at the end of the
        // map and of the DelegateTraits block.
        TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);

        // The fourth block assigns the Push_ method for each type to StackTraits<T>.Push. Plain
        // assignment replaces any routine stored there before, so running Register again swaps in
        // the same method rather than adding a second one, as += on a delegate-typed member would.
        // The names add a Push_ prefix to the same suffix, and the order follows the map.
        StackTraits<System.Action> .Push = factory.Push_System_Action;
        StackTraits<UnityEngine.Events.UnityAction> .Push = factory.Push_UnityEngine_Events_UnityAction;
        // The space before .Push on this and many other statements is only whitespace. The member
        // being set is the same either way.
        StackTraits<System.Predicate<System.Int32>> .Push = factory.Push_System_Predicate_int;
        StackTraits<System.Action<System.Int32>> .Push = factory.Push_System_Action_int;
        StackTraits<System.Comparison<System.Int32>> .Push = factory.Push_System_Comparison_int;
        StackTraits<System.Func<System.Int32,System.Int32>> .Push = factory.Push_System_Func_int_int;
        StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
        StackTraits<UnityEngine.Events.UnityAction<System.Boolean>> .Push = factory.Push_UnityEngine_Events_UnityAction_bool;
        StackTraits<UnityEngine.Events.UnityAction<System.Single>> .Push = factory.Push_UnityEngine_Events_UnityAction_float;
        StackTraits<System.Func<System.Int32, System.String, TMPro.TMP_FontAsset>> .Push = factory.Push_System_Func_int_string_TMPro_TMP_FontAsset;
        StackTraits<System.Func<System.Int32, System.String, TMPro.TMP_SpriteAsset>> .Push = factory.Push_System_Func_int_string_TMPro_TMP_SpriteAsset;
        StackTraits<System.Action<TMPro.TMP_TextInfo>> .Push = factory.Push_System_Action_TMPro_TMP_TextInfo;
        StackTraits<UnityEngine.Events.UnityAction<UnityEngine.RectTransform, UnityEngine.RectTransform>> .Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform;
        StackTraits<MessageSystem.MsgDispatcher.EventHandler>.Push = factory.Push_MessageSystem_MsgDispatcher_EventHandler;
        StackTraits<System.Action<UnityEngine.AudioSource, System.Single>> .Push = factory.Push_System_Action_UnityEngine_AudioSource_float;
        StackTraits<System.Action<System.String, System.Int32>> .Push = factory.Push_System_Action_string_int;
        StackTraits<VELNOZO.OnComboMainItemClickDelegate>.Push = factory.Push_VELNOZO_OnComboMainItemClickDelegate;
        StackTraits<VELNOZO.OnComboSubItemClickDelegate>.Push = factory.Push_VELNOZO_OnComboSubItemClickDelegate;
        StackTraits<UnityEngine.Events.UnityAction<System.Int32>> .Push = factory.Push_UnityEngine_Events_UnityAction_int;
        StackTraits<VELNOZO.OnPointer_VELNOZOBaseItem_Delegate>.Push = factory.Push_VELNOZO_OnPointer_VELNOZOBaseItem_Delegate;
        StackTraits<VELNOZO.OnVELNOZOBaseItem_Bind_Delegate>.Push = factory.Push_VELNOZO_OnVELNOZOBaseItem_Bind_Delegate;
        StackTraits<VELNOZO.On_VELNOZOBaseItem_Bind_Delegate>.Push = factory.Push_VELNOZO_On_VELNOZOBaseItem_Bind_Delegate;
        StackTraits<System.Action<System.Boolean>> .Push = factory.Push_System_Action_bool;
        StackTraits<System.Func<System.Int32,System.Boolean>> .Push = factory.Push_System_Func_int_bool;
        StackTraits<System.Func<System.Boolean>> .Push = factory.Push_System_Func_bool;
        StackTraits<UnityEngine.Events.UnityAction<System.String>> .Push = factory.Push_UnityEngine_Events_UnityAction_string;
        StackTraits<UnityEngine.Events.UnityAction<System.String, System.Boolean>> .Push = factory.Push_UnityEngine_Events_UnityAction_string_bool;
        StackTraits<UnityEngine.Events.UnityAction<System.Single, System.Single>> .Push = factory.Push_UnityEngine_Events_UnityAction_float_float;
        StackTraits<VELNOZO.VELNOZOProgressbarBase.OnValueChangeDelegate>.Push = factory.Push_VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate;
        StackTraits<UnityEngine.Events.UnityAction<VELNOZO.VELNOZOEvent, System.Int32, VELNOZO.VELNOZOWidgetBase>> .Push = factory.Push_UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase;
        // GameLogic.CloneObjectDelegate gets its Push_ method under the same namespace-plus-name
        // spelling used by its map entry and its Check_ method.
        StackTraits<GameLogic.CloneObjectDelegate>.Push = factory.Push_GameLogic_CloneObjectDelegate;
        StackTraits<UnityEngine.Events.UnityAction<System.Int32, System.Single, System.Single>> .Push = factory.Push_UnityEngine_Events_UnityAction_int_float_float;
        StackTraits<UnityEngine.Events.UnityAction<System.Single, System.Single, System.Single, System.Single>> .Push = factory.Push_UnityEngine_Events_UnityAction_float_float_float_float;
        StackTraits<VELNOZO.OnPointerEventDelegate>.Push = factory.Push_VELNOZO_OnPointerEventDelegate;
        StackTraits<System.Action<UnityEngine.GameObject>> .Push = factory.Push_System_Action_UnityEngine_GameObject;
        StackTraits<VELNOZO.OnScrollItemTouch_Delegate>.Push = factory.Push_VELNOZO_OnScrollItemTouch_Delegate;
        StackTraits<VELNOZO.OnScrollCreateGrid_Delegate>.Push = factory.Push_VELNOZO_OnScrollCreateGrid_Delegate;
        StackTraits<System.Action<System.Boolean, System.Boolean>> .Push = factory.Push_System_Action_bool_bool;
        StackTraits<System.Action<System.Int32, System.Int32, System.Int64>> .Push = factory.Push_System_Action_int_int_long;
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        StackTraits<System.Action<System.Int32,UnityEngine.Vector3>> .Push = factory.Push_System_Action_int_UnityEngine_Vector3;
        StackTraits<System.Action<System.Int32,UnityEngine.Vector2>> .Push = factory.Push_System_Action_int_UnityEngine_Vector2;
        StackTraits<System.Action<System.Int32,UnityEngine.Vector2,System.Single>> .Push = factory.Push_System_Action_int_UnityEngine_Vector2_float;
        StackTraits<System.Action<VELNOZO.VELNOZOWidgetBase>> .Push = factory.Push_System_Action_VELNOZO_VELNOZOWidgetBase;
        StackTraits<System.Action<UnityEngine.Vector3, UnityEngine.Vector3>> .Push = factory.Push_System_Action_UnityEngine_Vector3_UnityEngine_Vector3;
        StackTraits<System.Action<UnityEngine.Vector3,UnityEngine.Vector3,System.Single,System.Single,System.Single>> .Push = factory.Push_System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float;
        StackTraits<System.Action<UnityEngine.Vector3>> .Push = factory.Push_System_Action_UnityEngine_Vector3;
        StackTraits<VELNOZO.OnSlotEventDelegate>.Push = factory.Push_VELNOZO_OnSlotEventDelegate;
        StackTraits<VELNOZO.VELNOZOListView.OnItemClippedDelegate>.Push = factory.Push_VELNOZO_VELNOZOListView_OnItemClippedDelegate;
        StackTraits<VELNOZO.VELNOZOListView.OnItemRefreshDelegate>.Push = factory.Push_VELNOZO_VELNOZOListView_OnItemRefreshDelegate;
        StackTraits<VELNOZO.BaseScrollView.BindDataDelegate>.Push = factory.Push_VELNOZO_BaseScrollView_BindDataDelegate;
        StackTraits<System.Action<System.String>> .Push = factory.Push_System_Action_string;
        StackTraits<VELNOZO.OnPointerVELNOZOItemBaseDelegate>.Push = factory.Push_VELNOZO_OnPointerVELNOZOItemBaseDelegate;
        StackTraits<VELNOZO.OnVELNOZOItemBaseEventDelegate>.Push = factory.Push_VELNOZO_OnVELNOZOItemBaseEventDelegate;
        StackTraits<VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate>.Push = factory.Push_VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate;
        StackTraits<VELNOZO.VELNOZOComboMainItem.OnPointerUpDelegate>.Push = factory.Push_VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate;
        StackTraits<VELNOZO.VELNOZOComboSubItem.OnPointerDownDelegate>.Push = factory.Push_VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate;
        StackTraits<VELNOZO.VELNOZOComboSubItem.OnPointerUpDelegate>.Push = factory.Push_VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate;
        StackTraits<System.Action<System.String, System.String>> .Push = factory.Push_System_Action_string_string;
        StackTraits<System.Action<System.Boolean, System.String>> .Push = factory.Push_System_Action_bool_string;
        // Closed generic callbacks each get their own Push slot.
        // StackTraits<LoadAssetRefCallback<GameObject>> and
        // StackTraits<LoadAssetRefCallback<Sprite>> are distinct static classes at run time.
        StackTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.GameObject>> .Push = factory.Push_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject;
        StackTraits<AssetBundleSystem.Loader.LoadAssetRefCallback<UnityEngine.Sprite>> .Push = factory.Push_AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite;
        StackTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Sprite>> .Push = factory.Push_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite;
        StackTraits<AssetBundleSystem.Loader.LoadAssetRefArrayCallback<UnityEngine.Shader>> .Push = factory.Push_AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader;
        StackTraits<AssetBundleSystem.Loader.PreLoadAssetRefCallback>.Push = factory.Push_AssetBundleSystem_Loader_PreLoadAssetRefCallback;
        StackTraits<AssetBundleSystem.Loader.LoadSpawnPoolCallback>.Push = factory.Push_AssetBundleSystem_Loader_LoadSpawnPoolCallback;
        // PointerDelegate sits 68th here, as in the other blocks, and its Push_ method has no
        // namespace prefix.
        StackTraits<PointerDelegate>.Push = factory.Push_PointerDelegate;
        StackTraits<TouchEvent.TouchEventListener>.Push = factory.Push_TouchEvent_TouchEventListener;
        StackTraits<AssetBundleSystem.Loader.LoadAssetCallback<SpriteAnimation>> .Push = factory.Push_AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation;
        StackTraits<System.Action<System.String, System.String, System.String, System.Int32, System.String>> .Push = factory.Push_System_Action_string_string_string_int_string;
        StackTraits<UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>> .Push = factory.Push_UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase;
        StackTraits<System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>> .Push = factory.Push_System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2;
        StackTraits<System.Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2>> .Push = factory.Push_System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2;
        StackTraits<System.Func<System.Int32, System.String>> .Push = factory.Push_System_Func_int_string;
        StackTraits<System.Action<SuperScrollView.LoopListViewItem2, System.Object>> .Push = factory.Push_System_Action_SuperScrollView_LoopListViewItem2_object;
        StackTraits<System.Action<UnityEngine.EventSystems.PointerEventData>> .Push = factory.Push_System_Action_UnityEngine_EventSystems_PointerEventData;
        StackTraits<System.Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem>> .Push = factory.Push_System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem;
        StackTraits<System.Action<SuperScrollView.LoopGridView>> .Push = factory.Push_System_Action_SuperScrollView_LoopGridView;
        StackTraits<System.Func<SuperScrollView.LoopGridView, System.Int32, System.Int32, System.Int32, SuperScrollView.LoopGridViewItem>> .Push = factory.Push_System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem;
        StackTraits<System.Action<System.Int32, System.Single>> .Push = factory.Push_System_Action_int_float;
        StackTraits<System.Action<System.Int32,System.Int32,System.Int32,System.Int32>> .Push = factory.Push_System_Action_int_int_int_int;
        StackTraits<Helpers.ResourceHelper.OnDownloadCallback>.Push = factory.Push_Helpers_ResourceHelper_OnDownloadCallback;
        StackTraits<System.Action<System.Int32,System.Int32>> .Push = factory.Push_System_Action_int_int;
        StackTraits<UpdateSystem.UpdateDefines.OnDownloadProgress>.Push = factory.Push_UpdateSystem_UpdateDefines_OnDownloadProgress;
        StackTraits<System.Action<System.String,System.Int32,System.Int32>> .Push = factory.Push_System_Action_string_int_int;
        StackTraits<System.Action<System.Single, System.String, System.Single>> .Push = factory.Push_System_Action_float_string_float;
        StackTraits<System.Action<System.String, System.String, System.String, System.UInt32>> .Push = factory.Push_System_Action_string_string_string_uint;
        StackTraits<System.Action<System.Int32, System.String, System.String>> .Push = factory.Push_System_Action_int_string_string;
        StackTraits<System.Action<System.Single>> .Push = factory.Push_System_Action_float;
        StackTraits<System.Action<System.String, System.String, System.String>> .Push = factory.Push_System_Action_string_string_string;
        StackTraits<System.Action<System.String, System.String, System.Single>> .Push = factory.Push_System_Action_string_string_float;
        StackTraits<System.Action<System.String, UnityEngine.GameObject>> .Push = factory.Push_System_Action_string_UnityEngine_GameObject;
        StackTraits<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>> .Push = factory.Push_System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef;
        // The object-array Action is the 95th assignment, and its Push_ name keeps the objects
        // spelling.
        StackTraits<System.Action<System.Object[]>>.Push = factory.Push_System_Action_objects;
        StackTraits<IsoTilemapGame.OnSundriseCreate_Delegate>.Push = factory.Push_IsoTilemapGame_OnSundriseCreate_Delegate;
        StackTraits<System.Func<System.Int32, System.Int32, System.String, System.Boolean> >.Push = factory.Push_System_Func_int_int_string_bool;
        StackTraits<System.Action<UnityEngine.Vector3, System.Int32> >.Push = factory.Push_System_Action_UnityEngine_Vector3_int;
        StackTraits<System.Func<WorldObject.WorldObjectData, System.Boolean> >.Push = factory.Push_System_Func_WorldObject_WorldObjectData_bool;
        StackTraits<System.Action<System.String, System.Single> >.Push = factory.Push_System_Action_string_float;
        StackTraits<System.Action<System.Int32, System.Int32, System.Int32>> .Push = factory.Push_System_Action_int_int_int;
        StackTraits<UnityEngine.Events.UnityAction<System.String, Lua.VELNOZOWindowLua> >.Push = factory.Push_UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua;
        // TimeDelegate is nested in Common.TimerComponent, and the Push_ name keeps both parts.
        StackTraits<Common.TimerComponent.TimeDelegate> .Push = factory.Push_Common_TimerComponent_TimeDelegate;
        StackTraits<System.Action<System.UInt32> >.Push = factory.Push_System_Action_uint;
        StackTraits<NetWorkUnit.NetworkManagerBase.OnSocketErrorEventDelegate> .Push = factory.Push_NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate;
        StackTraits<NetWorkUnit.NetworkManagerBase.OnSocketTimeoutDelegate> .Push = factory.Push_NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate;
        StackTraits<Lua.EnhancedScrollerLua.GetPrefabIndex>.Push = factory.Push_Lua_EnhancedScrollerLua_GetPrefabIndex;
        StackTraits<Lua.EnhancedScrollerLua.GetCellHeight>.Push = factory.Push_Lua_EnhancedScrollerLua_GetCellHeight;
        StackTraits<System.Action<DG.Tweening.DOTweenAnimation>> .Push = factory.Push_System_Action_DG_Tweening_DOTweenAnimation;
        StackTraits<DG.Tweening.TweenCallback<System.Int32>> .Push = factory.Push_DG_Tweening_TweenCallback_int;
        // Func<float> is written with '>>' and no space here. Either spelling names the same
        // closed type.
        StackTraits<System.Func<System.Single>>.Push = factory.Push_System_Func_float;
        StackTraits<System.Action<System.Boolean,System.Byte[],System.String> >.Push = factory.Push_System_Action_bool_bytes_string;
        StackTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean> >.Push = factory.Push_System_Func_UnityEngine_LogType_object_bool;
        StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        // This is the last of the 116 Push assignments. Adding a delegate type means adding one
        // statement to each of the four blocks, since a type present in only some of them can be
        // reached by some lookup paths and not others.
        StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
    }
}
