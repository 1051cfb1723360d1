// Generated from the built assembly in ToLua's wrap form: binds obdeRex.BaseEntity with its base, UnityEngine.MonoBehaviour.
public class obdeRex_BaseEntityWrap
{
	/// <summary>
	/// Binds BaseEntity to Lua with MonoBehaviour as its base. Methods are added with RegFunction,
	/// __eq and __tostring as metamethods, and fields and properties with RegVar. A RegVar given a
	/// null setter can be read from Lua but not assigned through this binding.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(obdeRex.BaseEntity), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("OnRespawn", new LuaInterface.LuaCSFunction(OnRespawn));
		L.RegFunction("OnDespawn", new LuaInterface.LuaCSFunction(OnDespawn));
		L.RegFunction("OnCreate", new LuaInterface.LuaCSFunction(OnCreate));
		L.RegFunction("CopyAsset", new LuaInterface.LuaCSFunction(CopyAsset));
		L.RegFunction("InitAtts", new LuaInterface.LuaCSFunction(InitAtts));
		L.RegFunction("RecycleSelf", new LuaInterface.LuaCSFunction(RecycleSelf));
		L.RegFunction("DeleteSelf", new LuaInterface.LuaCSFunction(DeleteSelf));
		L.RegFunction("DespawnSelf", new LuaInterface.LuaCSFunction(DespawnSelf));
		L.RegFunction("PauseSelf", new LuaInterface.LuaCSFunction(PauseSelf));
		L.RegFunction("PlayEffect", new LuaInterface.LuaCSFunction(PlayEffect));
		L.RegFunction("PlayEffectWithOrder", new LuaInterface.LuaCSFunction(PlayEffectWithOrder));
		L.RegFunction("SleepEffect", new LuaInterface.LuaCSFunction(SleepEffect));
		L.RegFunction("SleepAllEffect", new LuaInterface.LuaCSFunction(SleepAllEffect));
		L.RegFunction("GetLocalPosition", new LuaInterface.LuaCSFunction(GetLocalPosition));
		L.RegFunction("SetLocalPosition", new LuaInterface.LuaCSFunction(SetLocalPosition));
		L.RegFunction("GetPosition", new LuaInterface.LuaCSFunction(GetPosition));
		L.RegFunction("SetPosition", new LuaInterface.LuaCSFunction(SetPosition));
		L.RegFunction("InverseTransformPoint", new LuaInterface.LuaCSFunction(InverseTransformPoint));
		L.RegFunction("TransformPoint", new LuaInterface.LuaCSFunction(TransformPoint));
		L.RegFunction("SetEntityActive", new LuaInterface.LuaCSFunction(SetEntityActive));
		L.RegFunction("GetObject", new LuaInterface.LuaCSFunction(GetObject));
		L.RegFunction("GetAllObject", new LuaInterface.LuaCSFunction(GetAllObject));
		L.RegFunction("ClearAllEntity", new LuaInterface.LuaCSFunction(ClearAllEntity));
		L.RegFunction("SetSortingGroup", new LuaInterface.LuaCSFunction(SetSortingGroup));
		L.RegFunction("SetSortingGroupLayerName", new LuaInterface.LuaCSFunction(SetSortingGroupLayerName));
		L.RegFunction("SetSortingGroupOrder", new LuaInterface.LuaCSFunction(SetSortingGroupOrder));
		L.RegFunction("GetSortingGroupLayerName", new LuaInterface.LuaCSFunction(GetSortingGroupLayerName));
		L.RegFunction("GetSortingGroupLayer", new LuaInterface.LuaCSFunction(GetSortingGroupLayer));
		L.RegFunction("GetSortingGroupOrder", new LuaInterface.LuaCSFunction(GetSortingGroupOrder));
		L.RegFunction("AddEntityModule", new LuaInterface.LuaCSFunction(AddEntityModule));
		L.RegFunction("GetEntityCollider", new LuaInterface.LuaCSFunction(GetEntityCollider));
		L.RegFunction("CreateCollider", new LuaInterface.LuaCSFunction(CreateCollider));
		L.RegFunction("SetColliderBounds", new LuaInterface.LuaCSFunction(SetColliderBounds));
		L.RegFunction("SetColliderLayer", new LuaInterface.LuaCSFunction(SetColliderLayer));
		L.RegFunction("SetColliderRotation", new LuaInterface.LuaCSFunction(SetColliderRotation));
		L.RegFunction("EnableCollider", new LuaInterface.LuaCSFunction(EnableCollider));
		L.RegFunction("StartColliderExpansion", new LuaInterface.LuaCSFunction(StartColliderExpansion));
		L.RegFunction("StopColliderExpansion", new LuaInterface.LuaCSFunction(StopColliderExpansion));
		L.RegFunction("ClearAllCollider", new LuaInterface.LuaCSFunction(ClearAllCollider));
		L.RegFunction("GetColliderWidth", new LuaInterface.LuaCSFunction(GetColliderWidth));
		L.RegFunction("SetColliderLocalRotation", new LuaInterface.LuaCSFunction(SetColliderLocalRotation));
		L.RegFunction("SetAllColliderLocalRotation", new LuaInterface.LuaCSFunction(SetAllColliderLocalRotation));
		L.RegFunction("SetLocalRotation", new LuaInterface.LuaCSFunction(SetLocalRotation));
		L.RegFunction("SetChildLocalRotation", new LuaInterface.LuaCSFunction(SetChildLocalRotation));
		L.RegFunction("GetCollider", new LuaInterface.LuaCSFunction(GetCollider));
		L.RegFunction("PlaySound", new LuaInterface.LuaCSFunction(PlaySound));
		L.RegFunction("StopSound", new LuaInterface.LuaCSFunction(StopSound));
		L.RegFunction("SetHUD", new LuaInterface.LuaCSFunction(SetHUD));
		L.RegFunction("SetHUDPosition", new LuaInterface.LuaCSFunction(SetHUDPosition));
		L.RegFunction("RemoveHUD", new LuaInterface.LuaCSFunction(RemoveHUD));
		L.RegFunction("SetHUDScale", new LuaInterface.LuaCSFunction(SetHUDScale));
		L.RegFunction("SetPause", new LuaInterface.LuaCSFunction(SetPause));
		L.RegFunction("CreateSpine", new LuaInterface.LuaCSFunction(CreateSpine));
		L.RegFunction("ChangeSpineBody", new LuaInterface.LuaCSFunction(ChangeSpineBody));
		L.RegFunction("LoadSpineSlot", new LuaInterface.LuaCSFunction(LoadSpineSlot));
		L.RegFunction("HideSpineSlot", new LuaInterface.LuaCSFunction(HideSpineSlot));
		L.RegFunction("GetSpineTransform", new LuaInterface.LuaCSFunction(GetSpineTransform));
		L.RegFunction("DoSpineLocalMove", new LuaInterface.LuaCSFunction(DoSpineLocalMove));
		L.RegFunction("StopSpineLocalMove", new LuaInterface.LuaCSFunction(StopSpineLocalMove));
		L.RegFunction("SetSpineColor", new LuaInterface.LuaCSFunction(SetSpineColor));
		L.RegFunction("GetSpineColor", new LuaInterface.LuaCSFunction(GetSpineColor));
		L.RegFunction("DoSpineFadeToColor", new LuaInterface.LuaCSFunction(DoSpineFadeToColor));
		L.RegFunction("SetSpineSortingLayer", new LuaInterface.LuaCSFunction(SetSpineSortingLayer));
		L.RegFunction("SetSpineSortingOrder", new LuaInterface.LuaCSFunction(SetSpineSortingOrder));
		L.RegFunction("RunSpineAnimator", new LuaInterface.LuaCSFunction(RunSpineAnimator));
		L.RegFunction("RunSpineAnimatorState", new LuaInterface.LuaCSFunction(RunSpineAnimatorState));
		L.RegFunction("SetSpineAnimatorSpeed", new LuaInterface.LuaCSFunction(SetSpineAnimatorSpeed));
		L.RegFunction("StopSpineAnimator", new LuaInterface.LuaCSFunction(StopSpineAnimator));
		L.RegFunction("SetSpineScale", new LuaInterface.LuaCSFunction(SetSpineScale));
		L.RegFunction("SetSpineFlipX", new LuaInterface.LuaCSFunction(SetSpineFlipX));
		L.RegFunction("SetSpineFlipY", new LuaInterface.LuaCSFunction(SetSpineFlipY));
		L.RegFunction("SetSpineActorOffset", new LuaInterface.LuaCSFunction(SetSpineActorOffset));
		L.RegFunction("GetSpineSortID", new LuaInterface.LuaCSFunction(GetSpineSortID));
		L.RegFunction("RayHitSpine", new LuaInterface.LuaCSFunction(RayHitSpine));
		L.RegFunction("RayHitSpinePerspective", new LuaInterface.LuaCSFunction(RayHitSpinePerspective));
		L.RegFunction("SetSpineSlotInheritColor", new LuaInterface.LuaCSFunction(SetSpineSlotInheritColor));
		L.RegFunction("TwinkleSpine", new LuaInterface.LuaCSFunction(TwinkleSpine));
		L.RegFunction("ShowSpineShadow", new LuaInterface.LuaCSFunction(ShowSpineShadow));
		L.RegFunction("MountSpine", new LuaInterface.LuaCSFunction(MountSpine));
		L.RegFunction("UnMountSpine", new LuaInterface.LuaCSFunction(UnMountSpine));
		L.RegFunction("SetSpineActive", new LuaInterface.LuaCSFunction(SetSpineActive));
		L.RegFunction("GetSpineScale", new LuaInterface.LuaCSFunction(GetSpineScale));
		L.RegFunction("GetSpineHudOffset", new LuaInterface.LuaCSFunction(GetSpineHudOffset));
		L.RegFunction("GetSpineBottomHudOffset", new LuaInterface.LuaCSFunction(GetSpineBottomHudOffset));
		L.RegFunction("GetSpineFlipX", new LuaInterface.LuaCSFunction(GetSpineFlipX));
		L.RegFunction("SetSpineShaderType", new LuaInterface.LuaCSFunction(SetSpineShaderType));
		L.RegFunction("SetSpineUpdateMode", new LuaInterface.LuaCSFunction(SetSpineUpdateMode));
		L.RegFunction("PlaySpineEffect", new LuaInterface.LuaCSFunction(PlaySpineEffect));
		L.RegFunction("ChangeSpineSlotDisplay", new LuaInterface.LuaCSFunction(ChangeSpineSlotDisplay));
		L.RegFunction("AddSpineSkeletonSlot", new LuaInterface.LuaCSFunction(AddSpineSkeletonSlot));
		L.RegFunction("ChangeSpineFollowSlotDisplay", new LuaInterface.LuaCSFunction(ChangeSpineFollowSlotDisplay));
		L.RegFunction("ChangeSpineSlotImage", new LuaInterface.LuaCSFunction(ChangeSpineSlotImage));
		L.RegFunction("PlaySpineEffectOnActor", new LuaInterface.LuaCSFunction(PlaySpineEffectOnActor));
		L.RegFunction("RemoveSpineEffectOnActor", new LuaInterface.LuaCSFunction(RemoveSpineEffectOnActor));
		L.RegFunction("GetSpineSlotTransform", new LuaInterface.LuaCSFunction(GetSpineSlotTransform));
		L.RegFunction("CheckSpineCulling", new LuaInterface.LuaCSFunction(CheckSpineCulling));
		L.RegFunction("SetSpineAnimation", new LuaInterface.LuaCSFunction(SetSpineAnimation));
		L.RegFunction("SetSpineGray", new LuaInterface.LuaCSFunction(SetSpineGray));
		L.RegFunction("EnableSpineRayHit", new LuaInterface.LuaCSFunction(EnableSpineRayHit));
		L.RegFunction("SetSpineAnimationStateWithProgress", new LuaInterface.LuaCSFunction(SetSpineAnimationStateWithProgress));
		L.RegFunction("SetSpineFreezeAnimation", new LuaInterface.LuaCSFunction(SetSpineFreezeAnimation));
		L.RegFunction("SetMountSeparatorSlotNames", new LuaInterface.LuaCSFunction(SetMountSeparatorSlotNames));
		L.RegFunction("SetSpineLocalRotation", new LuaInterface.LuaCSFunction(SetSpineLocalRotation));
		L.RegFunction("GetSpineLocalPosition", new LuaInterface.LuaCSFunction(GetSpineLocalPosition));
		L.RegFunction("SetSpineLocalPosition", new LuaInterface.LuaCSFunction(SetSpineLocalPosition));
		L.RegFunction("SetSpriteRenderer", new LuaInterface.LuaCSFunction(SetSpriteRenderer));
		L.RegFunction("SetSpriteRendererLocalRotation", new LuaInterface.LuaCSFunction(SetSpriteRendererLocalRotation));
		L.RegFunction("GetSpriteRendererFlipX", new LuaInterface.LuaCSFunction(GetSpriteRendererFlipX));
		L.RegFunction("SetSpriteRendererFlipX", new LuaInterface.LuaCSFunction(SetSpriteRendererFlipX));
		L.RegFunction("SetSpriteRendererScale", new LuaInterface.LuaCSFunction(SetSpriteRendererScale));
		L.RegFunction("SetSpriteSortingGroup", new LuaInterface.LuaCSFunction(SetSpriteSortingGroup));
		L.RegFunction("SetSpriteSortingLayer", new LuaInterface.LuaCSFunction(SetSpriteSortingLayer));
		L.RegFunction("SetSpriteSortingOrder", new LuaInterface.LuaCSFunction(SetSpriteSortingOrder));
		L.RegFunction("SetSpriteActive", new LuaInterface.LuaCSFunction(SetSpriteActive));
		L.RegFunction("SetSpriteLocalPosition", new LuaInterface.LuaCSFunction(SetSpriteLocalPosition));
		L.RegFunction("GetSpriteLocalPosition", new LuaInterface.LuaCSFunction(GetSpriteLocalPosition));
		L.RegFunction("GetSpriteTransform", new LuaInterface.LuaCSFunction(GetSpriteTransform));
		L.RegFunction("SetChildSpriteRendererAnimationStringID", new LuaInterface.LuaCSFunction(SetChildSpriteRendererAnimationStringID));
		L.RegFunction("SetChildSpriteRendererAnimationStatus", new LuaInterface.LuaCSFunction(SetChildSpriteRendererAnimationStatus));
		L.RegFunction("SetChildSpriteRendererAnimationID", new LuaInterface.LuaCSFunction(SetChildSpriteRendererAnimationID));
		L.RegFunction("SetChildSpriteRendererAnimationCurrentFrame", new LuaInterface.LuaCSFunction(SetChildSpriteRendererAnimationCurrentFrame));
		L.RegFunction("SetChildSpriteRendererAnimationEffect", new LuaInterface.LuaCSFunction(SetChildSpriteRendererAnimationEffect));
		// __eq makes Lua's == between two bound objects go through op_Equality below, which uses
		// UnityEngine.Object equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("m_Collider", new LuaInterface.LuaCSFunction(get_m_Collider), new LuaInterface.LuaCSFunction(set_m_Collider));
		L.RegVar("GUID", new LuaInterface.LuaCSFunction(get_GUID), new LuaInterface.LuaCSFunction(set_GUID));
		L.RegVar("ThisTransform", new LuaInterface.LuaCSFunction(get_ThisTransform), new LuaInterface.LuaCSFunction(set_ThisTransform));
		L.RegVar("EntityType", new LuaInterface.LuaCSFunction(get_EntityType), new LuaInterface.LuaCSFunction(set_EntityType));
		L.RegVar("IsAwake", new LuaInterface.LuaCSFunction(get_IsAwake), new LuaInterface.LuaCSFunction(set_IsAwake));
		L.RegVar("poolGroup", new LuaInterface.LuaCSFunction(get_poolGroup), new LuaInterface.LuaCSFunction(set_poolGroup));
		L.RegVar("poolID", new LuaInterface.LuaCSFunction(get_poolID), new LuaInterface.LuaCSFunction(set_poolID));
		L.RegVar("objectLookupID", new LuaInterface.LuaCSFunction(get_objectLookupID), new LuaInterface.LuaCSFunction(set_objectLookupID));
		// m_StateID and m_StateSpeed are registered with a null setter. So are m_SortingGroup,
		// Entity, MainAudioSource and CollisionHashCodes. Lua can read these members but has no
		// binding to assign them.
		L.RegVar("m_StateID", new LuaInterface.LuaCSFunction(get_m_StateID), null);
		L.RegVar("m_StateSpeed", new LuaInterface.LuaCSFunction(get_m_StateSpeed), null);
		L.RegVar("CanMove", new LuaInterface.LuaCSFunction(get_CanMove), new LuaInterface.LuaCSFunction(set_CanMove));
		L.RegVar("IsPauseTime", new LuaInterface.LuaCSFunction(get_IsPauseTime), new LuaInterface.LuaCSFunction(set_IsPauseTime));
		L.RegVar("IsMoving", new LuaInterface.LuaCSFunction(get_IsMoving), new LuaInterface.LuaCSFunction(set_IsMoving));
		L.RegVar("IsPause", new LuaInterface.LuaCSFunction(get_IsPause), new LuaInterface.LuaCSFunction(set_IsPause));
		L.RegVar("m_SortingGroup", new LuaInterface.LuaCSFunction(get_m_SortingGroup), null);
		L.RegVar("Visable", new LuaInterface.LuaCSFunction(get_Visable), new LuaInterface.LuaCSFunction(set_Visable));
		L.RegVar("Entity", new LuaInterface.LuaCSFunction(get_Entity), null);
		L.RegVar("MainAudioSource", new LuaInterface.LuaCSFunction(get_MainAudioSource), null);
		L.RegVar("CollisionHashCodes", new LuaInterface.LuaCSFunction(get_CollisionHashCodes), null);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls this as entity:OnRespawn(). The colon passes the entity as argument 1, so the
	/// checked count of 1 means no further arguments. The attribute lets the static method be
	/// handed to native Lua as a callback under AOT compilation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRespawn(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount compares the count with the stack size and raises a Lua error on a
			// mismatch. So entity:OnRespawn(1) fails rather than silently dropping the 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.OnRespawn();
			// A LuaCSFunction returns how many values it left on the stack. Returning 0 means
			// local r = entity:OnRespawn() gives nil.
			return 0;
		}
		catch (System.Exception e)
		{
			// A C# exception is not left to unwind through the native Lua frames. The catch
			// converts it into a Lua error with toluaL_exception and returns that call's value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This has the same one-slot shape as OnRespawn. CheckObject raises a Lua error if argument 1
	/// holds a bound object that is not a BaseEntity. Nothing is pushed, so 0 is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDespawn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.OnDespawn();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The overload is chosen only by stack size, self included. A count of 4 picks OnCreate(float,
	/// float, float), 5 adds one bool, and 6 adds two bools. For example, entity:OnCreate(1, 2, 3,
	/// true) fills 5 slots and calls the four-parameter overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCreate(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values passed, including any explicit trailing nil.
			// The branches below compare against it.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				// luaL_checknumber yields a double, and the cast narrows it to float precision, so
				// 0.1 arrives as the nearest float.
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.OnCreate(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.OnCreate(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.OnCreate(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// This is reached for any count other than 4, 5 or 6, such as a call that omits the
			// coordinates. luaL_throw raises the message as a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.OnCreate");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The receiver is at index 1 and the source entity at index 2. Each is checked as BaseEntity,
	/// so a bound object of another type at either slot raises a Lua error before CopyAsset runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obdeRex.BaseEntity arg0 = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 2);
			obj.CopyAsset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three arrays follow the receiver: floats at 2, ints at 3 and bools at 4. Each is converted
	/// by its own checker, and a wrong type in any slot raises a Lua error before InitAtts is
	/// called. Array lengths are not compared here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitAtts(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Boolean[] arg2 = LuaInterface.ToLua.CheckBoolArray(L, 4);
			obj.InitAtts(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one slot, the receiver, is allowed. An extra argument makes CheckArgsCount raise a
	/// Lua error instead of being ignored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RecycleSelf(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.RecycleSelf();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 1 calls DeleteSelf() and a count of 2 calls DeleteSelf(float). So
	/// entity:DeleteSelf(0.5) takes the second branch and passes 0.5 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteSelf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				obj.DeleteSelf();
				return 0;
			}
			else if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.DeleteSelf(arg0);
				return 0;
			}
			// A count of 3 or more, or a bare static call with no receiver, ends here as a Lua
			// error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.DeleteSelf");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The dispatch matches DeleteSelf: 1 slot calls the no-argument overload and 2 slots the float
	/// one. With an explicit nil as the second argument the count is still 2, so luaL_checknumber
	/// raises a Lua error rather than falling back to DespawnSelf().
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DespawnSelf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				obj.DespawnSelf();
				return 0;
			}
			else if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.DespawnSelf(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.DespawnSelf");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// luaL_checkboolean needs a real boolean at index 2; a number or string there raises a Lua
	/// error. The value then goes unchanged to PauseSelf.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PauseSelf(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PauseSelf(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The overload is picked by count. With 5 slots there is one Vector3 after the int; with 6
	/// there are two Vector3s. Both forms end with two bools and push PlayEffect's int result as
	/// the only return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffect(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				// The int is cast from a Lua number, which truncates toward zero, so 12.9 becomes
				// 12.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Int32 o = obj.PlayEffect(arg0, arg1, arg2, arg3);
				// lua_pushinteger hands the Int32 result back. Returning 1 tells Lua to take
				// exactly that one value.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 o = obj.PlayEffect(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.PlayEffect");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eight slots come in a fixed order: the receiver, an int, two Vector3s, two bools, a string
	/// and a final int. Nothing is optional, and the int result is pushed as the single return.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffectWithOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 7);
			System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.Int32 o = obj.PlayEffectWithOrder(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver. A fractional Lua number is truncated by the cast, so 3.0 and
	/// 3.9 both pass 3 to SleepEffect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SleepEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SleepEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is passed and there is no result. An exception thrown inside
	/// SleepAllEffect reaches Lua as an error through the catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SleepAllEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.SleepAllEffect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The returned Vector3 is a struct, so Lua gets a value. Changing its components in Lua does
	/// not move the entity; SetLocalPosition has to be called with it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetLocalPosition();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 is read with ToVector3 and passed to SetLocalPosition. This wrapper adds no
	/// conversion of its own between spaces.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetLocalPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This has the same shape as GetLocalPosition but calls GetPosition. One Vector3 value is
	/// returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetPosition();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two slots are used: the receiver and a Vector3. The wrapper only converts the argument;
	/// SetPosition itself decides how the value is applied.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 is converted with ToVector3 and passed to the entity's InverseTransformPoint. The
	/// resulting Vector3 is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InverseTransformPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = obj.InverseTransformPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This mirrors InverseTransformPoint, with the same two slots and one Vector3 result, but
	/// calls TransformPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TransformPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = obj.TransformPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at index 2. A number such as 1 is not accepted in place of true
	/// and raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEntityActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEntityActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetObject is static, so there is no receiver and index 1 is the int id. With 1 slot it
	/// returns the entity alone. With 2 slots it calls the out overload and returns two values: the
	/// bool first, the entity second.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				obdeRex.BaseEntity o = obdeRex.BaseEntity.GetObject(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				// The second Lua argument is never read; it only raises the count to 2. So
				// BaseEntity.GetObject(id, nil) selects this branch.
				obdeRex.BaseEntity arg1;
				System.Boolean o = obdeRex.BaseEntity.GetObject(arg0, out arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				LuaInterface.ToLua.Push(L, arg1);
				// Two values were pushed, so 2 is returned, and Lua receives found and entity in
				// that order.
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.GetObject");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is static and takes no arguments, so it is called with a dot:
	/// BaseEntity.GetAllObject(). Calling it with a colon passes the class table as one argument
	/// and fails the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Common.ObjectLookup<obdeRex.BaseEntity> o = obdeRex.BaseEntity.GetAllObject();
			// The ObjectLookup collection is pushed as one value, not converted into a Lua table.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is static, with no arguments and no results. Any argument, including one added by colon
	/// syntax, fails CheckArgsCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			obdeRex.BaseEntity.ClearAllEntity();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string is expected at 2 and an int at 3, after the receiver. The number is truncated to
	/// Int32 before SetSortingGroup is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSortingGroup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetSortingGroup(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One string follows the receiver and is passed unchanged to SetSortingGroupLayerName. No
	/// result is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSortingGroupLayerName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetSortingGroupLayerName(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The order arrives as a Lua number and is cast to Int32, truncating toward zero, so -1.5
	/// becomes -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSortingGroupOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSortingGroupOrder(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// lua_pushstring pushes the returned name as the one result. The count check allows no
	/// argument beyond the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSortingGroupLayerName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String o = obj.GetSortingGroupLayerName();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This returns an int through lua_pushinteger, separate from the string returned by
	/// GetSortingGroupLayerName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSortingGroupLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 o = obj.GetSortingGroupLayer();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int result is returned. Calling it with an extra argument fails CheckArgsCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSortingGroupOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 o = obj.GetSortingGroupOrder();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 is checked against obdeRex.IModule before the cast, then passed to
	/// AddEntityModule. No result is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddEntityModule(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obdeRex.IModule arg0 = (obdeRex.IModule)LuaInterface.ToLua.CheckObject<obdeRex.IModule>(L, 2);
			obj.AddEntityModule(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The lookup uses an int at index 2 and pushes the returned EntityCollider3D, the same type as
	/// the m_Collider field bound further down.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obdeRex.EntityCollider3D o = obj.GetEntityCollider(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Ten slots are required: the receiver, ints at 2 and 3, a Vector3 at 4, an int at 5, a float
	/// array at 6, bools at 7 and 8, and ints at 9 and 10. The bool returned by CreateCollider is
	/// pushed as the only result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 10);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// The float array at 6 is passed as converted. Its length is not checked here, so an
			// array of any size reaches CreateCollider.
			System.Single[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 6);
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
			System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			System.Boolean o = obj.CreateCollider(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int at 2 and a float array at 3 are passed straight through; there is no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColliderBounds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 3);
			obj.SetColliderBounds(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both numeric arguments are truncated to Int32 before the call, so 8.0 gives 8 and 8.7 also
	/// gives 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColliderLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetColliderLayer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int at 2 and a Vector3 at 3 are forwarded unchanged; nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColliderRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetColliderRotation(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int at 2 and a strict boolean at 3 are needed. Three slots are required, so the flag
	/// cannot be left off to mean true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.EnableCollider(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots are used: the receiver, an int, two floats, then a Lua function at 5.
	/// CheckDelegate wraps that function as an Action&lt;int&gt; for StartColliderExpansion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartColliderExpansion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 5);
			obj.StartColliderExpansion(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 2 calls the one-int overload and a count of 3 adds a bool. For example,
	/// entity:StopColliderExpansion(1, true) fills three slots and takes the second branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopColliderExpansion(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.StopColliderExpansion(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.StopColliderExpansion(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.StopColliderExpansion");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is passed and nothing is pushed. An extra argument raises a Lua error
	/// before ClearAllCollider runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.ClearAllCollider();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is pushed with lua_pushnumber and widened to a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetColliderWidth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetColliderWidth(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int at 2 and a Vector3 at 3 are expected. Compare SetAllColliderLocalRotation, which
	/// takes only the Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColliderLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.SetColliderLocalRotation(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver, with no int in front of it, unlike
	/// SetColliderLocalRotation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAllColliderLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetAllColliderLocalRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 is converted with ToVector3, so the rotation is passed as a Vector3 rather than a
	/// Quaternion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetLocalRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// There are three overloads by count. 2 slots pass the Vector3 alone, 3 add one bool, and 4
	/// add two bools. For example, entity:SetChildLocalRotation(v, false) fills 3 slots.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildLocalRotation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				obj.SetChildLocalRotation(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildLocalRotation(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetChildLocalRotation(arg0, arg1, arg2);
				return 0;
			}
			// Any other count, including 1 with no vector, ends here as a Lua error naming the
			// method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.SetChildLocalRotation");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This returns a UnityEngine.Collider rather than the EntityCollider3D from GetEntityCollider.
	/// Both look up by an int at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Collider o = obj.GetCollider(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The receiver is followed by an int at 2 and three floats at 3 to 5, each narrowed from
	/// double. All five slots are required, and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.PlaySound(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver; there is no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopSound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StopSound(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 is checked as obdeRex.AirHUD, so a bound object of another type raises a Lua
	/// error before SetHUD runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHUD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obdeRex.AirHUD arg0 = (obdeRex.AirHUD)LuaInterface.ToLua.CheckObject<obdeRex.AirHUD>(L, 2);
			obj.SetHUD(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver and is passed unchanged to SetHUDPosition.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHUDPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetHUDPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is passed and nothing is returned. An extra argument fails the count
	/// check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveHUD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.RemoveHUD();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven slots are needed: the receiver plus six floats at 2 to 7 in order, each cast from a
	/// Lua number. The count must be exact, so all six values have to be given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHUDScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.SetHUDScale(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2, as in PauseSelf, but this calls SetPause. The IsPause
	/// property bound below is a separate read-write member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 5 takes an int, an int array, a string and an int. A count of 6 adds a float, and
	/// 7 adds the float and then a Lua function wrapped as an Action. The callback is only
	/// reachable in the 7-slot form, so passing it also requires the float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateSpine(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.CreateSpine(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.CreateSpine(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				// CheckDelegate wraps the Lua function at index 7 as a System.Action before
				// CreateSpine is called.
				System.Action arg5 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
				obj.CreateSpine(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.CreateSpine");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 3 passes an int and an int array; a count of 4 also passes a float at index 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSpineBody(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				obj.ChangeSpineBody(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.ChangeSpineBody(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.ChangeSpineBody");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string is expected at 2, then an int at 3, and both are passed in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadSpineSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.LoadSpineSlot(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One string follows the receiver and is passed unchanged to HideSpineSlot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideSpineSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.HideSpineSlot(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The returned Transform is pushed as a reference to the Unity object, so changes made through
	/// it in Lua act on that object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Transform o = obj.GetSpineTransform();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3 and a float are required. A 4th slot adds an int and selects the three-parameter
	/// overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoSpineLocalMove(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.DoSpineLocalMove(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.DoSpineLocalMove(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.DoSpineLocalMove");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is passed and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopSpineLocalMove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.StopSpineLocalMove();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToColor reads the Lua Color value at index 2 into a UnityEngine.Color struct.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.SetSpineColor(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Color struct is pushed as one value. Editing it in Lua changes nothing on the entity
	/// until SetSpineColor is called with it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Color o = obj.GetSpineColor();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both forms require a Color, a float and a Lua function as an Action; the 5-slot form adds a
	/// trailing float. The callback comes before the optional float here, whereas in CreateSpine it
	/// comes last.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoSpineFadeToColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				obj.DoSpineFadeToColor(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.DoSpineFadeToColor(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.DoSpineFadeToColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This takes a string, whereas SetSpineSortingOrder takes an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineSortingLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetSpineSortingLayer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int at 2 is truncated from the Lua number before being passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineSortingOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpineSortingOrder(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 2 passes an int, 3 passes an int and a float, and 4 passes an int, a float and a
	/// Lua function wrapped as UnityAction&lt;int&gt;. For example, entity:RunSpineAnimator(5, 1)
	/// uses the two-parameter overload, with 1 passed as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RunSpineAnimator(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.RunSpineAnimator(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.RunSpineAnimator(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Events.UnityAction<System.Int32> arg2 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 4);
				obj.RunSpineAnimator(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.RunSpineAnimator");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six fixed slots are used: an int, a float, two ints, then a UnityAction&lt;int&gt; callback
	/// at 6. Unlike RunSpineAnimator, the callback is mandatory here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RunSpineAnimatorState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Events.UnityAction<System.Int32> arg4 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 6);
			obj.RunSpineAnimatorState(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One float follows the receiver, narrowed from the Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineAnimatorSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpineAnimatorSpeed(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 1 calls the overload with no arguments, 2 passes an int, and 3 passes an int and
	/// a float. Higher counts raise a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopSpineAnimator(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				obj.StopSpineAnimator();
				return 0;
			}
			else if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.StopSpineAnimator(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.StopSpineAnimator(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.StopSpineAnimator");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One float follows the receiver. GetSpineScale further down returns a float in the same
	/// single-number form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpineScale(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2. GetSpineFlipX below pushes a boolean back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineFlipX(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2. No GetSpineFlipY is registered, so Lua cannot read this
	/// flag back through this binding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineFlipY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineFlipY(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver and is passed unchanged to SetSpineActorOffset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineActorOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetSpineActorOffset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int result is pushed with lua_pushinteger; only the receiver is accepted as an argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineSortID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 o = obj.GetSpineSortID();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3 at 2 and a Ray at 3, read with ToRay, are required, and the bool result is pushed.
	/// RayHitSpinePerspective takes only the Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayHitSpine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Ray arg1 = LuaInterface.ToLua.ToRay(L, 3);
			System.Boolean o = obj.RayHitSpine(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only a Vector3 follows the receiver. The bool result is pushed as the one return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayHitSpinePerspective(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			System.Boolean o = obj.RayHitSpinePerspective(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings at 2 and 3 are followed by a strict boolean at 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineSlotInheritColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetSpineSlotInheritColor(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A float at 2 is followed by a Color at 3, read with ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TwinkleSpine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			obj.TwinkleSpine(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowSpineShadow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ShowSpineShadow(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven fixed slots are used: an int, an int array, a string, a float, a Vector3, then a Lua
	/// function as an Action at 7. UnMountSpine, by contrast, takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MountSpine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 6);
			System.Action arg5 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
			obj.MountSpine(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the receiver is passed and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnMountSpine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			obj.UnMountSpine();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean at 2 is forwarded to SetSpineActive, which is a separate call from
	/// SetEntityActive and SetSpriteActive.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is pushed as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single o = obj.GetSpineScale();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Vector3 result is pushed as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineHudOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetSpineHudOffset();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This has the same shape as GetSpineHudOffset but calls GetSpineBottomHudOffset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineBottomHudOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetSpineBottomHudOffset();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The bool result is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean o = obj.GetSpineFlipX();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int at 2 is truncated from the Lua number and passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineShaderType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpineShaderType(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int at 2 is truncated from the Lua number and passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineUpdateMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpineUpdateMode(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The argument layout and count dispatch match PlayEffect: 5 slots with one Vector3, 6 with
	/// two. It likewise pushes an int result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySpineEffect(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Int32 o = obj.PlaySpineEffect(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 o = obj.PlaySpineEffect(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.PlaySpineEffect");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings and then an int are expected, in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSpineSlotDisplay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.ChangeSpineSlotDisplay(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This uses the same layout as ChangeSpineSlotDisplay: two strings, then an int at 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddSpineSkeletonSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.AddSpineSkeletonSlot(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three strings at 2 to 4 are followed by an int at 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSpineFollowSlotDisplay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.ChangeSpineFollowSlotDisplay(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings follow the receiver; there is no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSpineSlotImage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.ChangeSpineSlotImage(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An int, a string and two Vector3s are expected, and an int is pushed back.
	/// RemoveSpineEffectOnActor takes an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySpineEffectOnActor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			System.Int32 o = obj.PlaySpineEffectOnActor(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver; there is no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveSpineEffectOnActor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveSpineEffectOnActor(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string is expected at 2, and the returned Transform is pushed as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineSlotTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = obj.GetSpineSlotTransform(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3 at 2 and floats at 3 and 4 are passed. Nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckSpineCulling(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.CheckSpineCulling(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineAnimation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineGray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineGray(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableSpineRayHit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableSpineRayHit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven slots are used: an int, two floats, a UnityAction&lt;int&gt; at 5, then two ints at 6
	/// and 7. The callback sits in the middle, so neither trailing int can be dropped.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineAnimationStateWithProgress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Events.UnityAction<System.Int32> arg3 = (UnityEngine.Events.UnityAction<System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32>>(L, 5);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.SetSpineAnimationStateWithProgress(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineFreezeAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpineFreezeAnimation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckStringArray converts argument 2 to a string array, which is followed by two ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMountSeparatorSlotNames(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetMountSeparatorSlotNames(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetSpineLocalRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Vector3 result is pushed as a value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetSpineLocalPosition();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetSpineLocalPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 3 takes a string and a bool; a count of 4 takes two strings and a bool. The bool
	/// always comes last, so entity:SetSpriteRenderer(name, true) fills 3 slots.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteRenderer(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetSpriteRenderer(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SetSpriteRenderer(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.SetSpriteRenderer");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteRendererLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetSpriteRendererLocalRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The bool result is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpriteRendererFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean o = obj.GetSpriteRendererFlipX();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteRendererFlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpriteRendererFlipX(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A single float is passed rather than a Vector3, so only one scale value can be set from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteRendererScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpriteRendererScale(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string at 2 and an int at 3 are expected, the same layout as SetSortingGroup.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteSortingGroup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetSpriteSortingGroup(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One string follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteSortingLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetSpriteSortingLayer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The int at 2 is truncated from the Lua number and passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteSortingOrder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpriteSortingOrder(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSpriteActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Vector3 follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpriteLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetSpriteLocalPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Vector3 result is pushed as a value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpriteLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 o = obj.GetSpriteLocalPosition();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The returned Transform is pushed as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpriteTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			UnityEngine.Transform o = obj.GetSpriteTransform();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 2 passes a string, 3 passes a string and a bool, and 4 adds a Lua function
	/// wrapped as a parameterless UnityAction. To pass the callback, the bool must also be given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAnimationStringID(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.SetChildSpriteRendererAnimationStringID(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildSpriteRendererAnimationStringID(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Events.UnityAction arg2 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 4);
				obj.SetChildSpriteRendererAnimationStringID(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.SetChildSpriteRendererAnimationStringID");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAnimationStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildSpriteRendererAnimationStatus(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A count of 2 passes an int; a count of 3 adds a bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAnimationID(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetChildSpriteRendererAnimationID(arg0);
				return 0;
			}
			else if (count == 3)
			{
				obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetChildSpriteRendererAnimationID(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.BaseEntity.SetChildSpriteRendererAnimationID");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAnimationCurrentFrame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildSpriteRendererAnimationCurrentFrame(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int follows the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildSpriteRendererAnimationEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<obdeRex.BaseEntity>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetChildSpriteRendererAnimationEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is reached through __eq for Lua's ==. Both operands are cast to UnityEngine.Object, so
	/// Unity's overloaded == applies, and a destroyed object compares equal to null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// An operand that is not a UnityEngine.Object makes the cast throw an
			// InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters read the receiver with ToObject rather than CheckObject and cast it. A nil receiver
	/// becomes null and the member read throws, which the catch reports with the member name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_Collider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			obdeRex.EntityCollider3D ret = obj.m_Collider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Collider on a nil value");
		}
	}

	/// <summary>
	/// The value at 2 is checked as EntityCollider3D. BaseEntity is a class, so assigning on obj
	/// changes the entity itself and no SetBack is needed, unlike the XJClickData setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Collider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			obdeRex.EntityCollider3D arg0 = (obdeRex.EntityCollider3D)LuaInterface.ToLua.CheckObject<obdeRex.EntityCollider3D>(L, 2);
			obj.m_Collider = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Collider on a nil value");
		}
	}

	/// <summary>
	/// The int is pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_GUID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.GUID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GUID on a nil value");
		}
	}

	/// <summary>
	/// GUID is writable from Lua. The Lua number is truncated to Int32 before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_GUID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.GUID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GUID on a nil value");
		}
	}

	/// <summary>
	/// The Transform is pushed as a reference to the Unity object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ThisTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			UnityEngine.Transform ret = obj.ThisTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ThisTransform on a nil value");
		}
	}

	/// <summary>
	/// The value at 2 is checked as a Transform before it is assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ThisTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.ThisTransform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ThisTransform on a nil value");
		}
	}

	/// <summary>
	/// The int is pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EntityType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.EntityType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EntityType on a nil value");
		}
	}

	/// <summary>
	/// The Lua number is truncated to Int32 before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EntityType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EntityType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EntityType on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsAwake(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.IsAwake;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAwake on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsAwake(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsAwake = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsAwake on a nil value");
		}
	}

	/// <summary>
	/// The int is pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_poolGroup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.poolGroup;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index poolGroup on a nil value");
		}
	}

	/// <summary>
	/// The value is truncated to Int32 before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_poolGroup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.poolGroup = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index poolGroup on a nil value");
		}
	}

	/// <summary>
	/// The int is pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_poolID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.poolID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index poolID on a nil value");
		}
	}

	/// <summary>
	/// The value is truncated to Int32 before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_poolID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.poolID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index poolID on a nil value");
		}
	}

	/// <summary>
	/// The int is pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_objectLookupID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.objectLookupID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectLookupID on a nil value");
		}
	}

	/// <summary>
	/// The value is truncated to Int32 before the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_objectLookupID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.objectLookupID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectLookupID on a nil value");
		}
	}

	/// <summary>
	/// This is read-only from Lua, because no setter is registered for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_StateID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Int32 ret = obj.m_StateID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_StateID on a nil value");
		}
	}

	/// <summary>
	/// The float is pushed as a Lua number; there is no setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_StateSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Single ret = obj.m_StateSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_StateSpeed on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanMove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.CanMove;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanMove on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CanMove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.CanMove = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanMove on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPauseTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.IsPauseTime;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPauseTime on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsPauseTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPauseTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPauseTime on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsMoving(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.IsMoving;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMoving on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsMoving(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsMoving = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMoving on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPause(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.IsPause;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPause on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2, separate from the SetPause method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsPause(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPause = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPause on a nil value");
		}
	}

	/// <summary>
	/// This is read-only and pushes the SortingGroup component as a reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_SortingGroup(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			UnityEngine.Rendering.SortingGroup ret = obj.m_SortingGroup;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_SortingGroup on a nil value");
		}
	}

	/// <summary>
	/// The bool is pushed with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Visable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean ret = obj.Visable;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Visable on a nil value");
		}
	}

	/// <summary>
	/// A strict boolean is needed at 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Visable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Visable = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Visable on a nil value");
		}
	}

	/// <summary>
	/// This is read-only and pushes the BaseEntity returned by Entity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Entity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			obdeRex.BaseEntity ret = obj.Entity;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Entity on a nil value");
		}
	}

	/// <summary>
	/// This is read-only and pushes the AudioModule returned by MainAudioSource.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MainAudioSource(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			obdeRex.AudioModule ret = obj.MainAudioSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MainAudioSource on a nil value");
		}
	}

	/// <summary>
	/// This is read-only. The List&lt;int&gt; is pushed as an object rather than converted into a
	/// Lua table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CollisionHashCodes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			obdeRex.BaseEntity obj = (obdeRex.BaseEntity)o;
			System.Collections.Generic.List<System.Int32> ret = obj.CollisionHashCodes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CollisionHashCodes on a nil value");
		}
	}
}
