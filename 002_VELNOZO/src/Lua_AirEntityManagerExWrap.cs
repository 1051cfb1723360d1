/*
 * Exposes the static entity API of AirEntityManagerEx to Lua scripts as a table named
 * AirEntityManagerEx, with one Lua function per C# entry point. Register opens that table, binds
 * each name to a private callback, and closes it again. After that, each Lua call enters one
 * callback, which checks the Lua stack, converts the arguments to C# values, forwards them to the
 * matching AirEntityManagerEx method, and pushes any return value back. Entities are addressed by
 * an integer passed in the first slot, and each callback returns how many values it left on the
 * stack. A few callbacks choose between two C# overloads by counting the arguments.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Holds no fields and no state of its own. Each callback's behaviour therefore depends only on the
/// Lua stack of the current call and on what AirEntityManagerEx does with the forwarded values.
/// </summary>
public class Lua_AirEntityManagerExWrap
{
	/// <summary>
	/// Must run on a LuaState before any script calls AirEntityManagerEx functions. The strings
	/// registered here are the exact names Lua code uses, so renaming one breaks every script that
	/// still calls the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Starts the static library table that the RegFunction calls below write into. Any new
		// registration must sit between this call and EndStaticLibs, or it lands outside the
		// AirEntityManagerEx table.
		L.BeginStaticLibs("AirEntityManagerEx");
		// Each entry wraps a private static callback in a LuaCSFunction delegate. The Lua-visible
		// name equals the C# method name, so searching for either side finds the other.
		L.RegFunction("BaseEntity_InitAtts", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_InitAtts));
		L.RegFunction("BaseEntity_RecycleSelf", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_RecycleSelf));
		L.RegFunction("BaseEntity_DeleteSelf", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_DeleteSelf));
		L.RegFunction("BaseEntity_PauseSelf", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PauseSelf));
		L.RegFunction("BaseEntity_PlayEffect", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PlayEffect));
		L.RegFunction("BaseEntity_PlayEffectWithOrder", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PlayEffectWithOrder));
		L.RegFunction("BaseEntity_SleepEffect", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SleepEffect));
		L.RegFunction("BaseEntity_SleepAllEffect", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SleepAllEffect));
		L.RegFunction("BaseEntity_GetLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetLocalPosition));
		L.RegFunction("BaseEntity_SetLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetLocalPosition));
		L.RegFunction("BaseEntity_GetPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetPosition));
		L.RegFunction("BaseEntity_SetPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetPosition));
		L.RegFunction("BaseEntity_InverseTransformPoint", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_InverseTransformPoint));
		L.RegFunction("BaseEntity_TransformPoint", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_TransformPoint));
		L.RegFunction("BaseEntity_SetEntityActive", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetEntityActive));
		L.RegFunction("BaseEntity_SetSortingGroup", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSortingGroup));
		L.RegFunction("BaseEntity_SetSortingGroupLayerName", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSortingGroupLayerName));
		L.RegFunction("BaseEntity_SetSortingGroupOrder", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSortingGroupOrder));
		L.RegFunction("BaseEntity_GetSortingGroupLayerName", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSortingGroupLayerName));
		L.RegFunction("BaseEntity_GetSortingGroupLayer", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSortingGroupLayer));
		L.RegFunction("BaseEntity_GetSortingGroupOrder", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSortingGroupOrder));
		L.RegFunction("BaseEntity_CreateCollider", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_CreateCollider));
		L.RegFunction("BaseEntity_SetColliderBounds", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetColliderBounds));
		L.RegFunction("BaseEntity_SetColliderLayer", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetColliderLayer));
		L.RegFunction("BaseEntity_SetColliderRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetColliderRotation));
		L.RegFunction("BaseEntity_EnableCollider", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_EnableCollider));
		L.RegFunction("BaseEntity_StartColliderExpansion", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_StartColliderExpansion));
		L.RegFunction("BaseEntity_StopColliderExpansion", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_StopColliderExpansion));
		L.RegFunction("BaseEntity_ClearAllCollider", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ClearAllCollider));
		L.RegFunction("BaseEntity_GetColliderWidth", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetColliderWidth));
		L.RegFunction("BaseEntity_SetColliderLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetColliderLocalRotation));
		L.RegFunction("BaseEntity_SetAllColliderLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetAllColliderLocalRotation));
		L.RegFunction("BaseEntity_SetLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetLocalRotation));
		L.RegFunction("BaseEntity_SetChildLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildLocalRotation));
		L.RegFunction("BaseEntity_PlaySound", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PlaySound));
		L.RegFunction("BaseEntity_StopSound", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_StopSound));
		L.RegFunction("BaseEntity_RemoveHUD", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_RemoveHUD));
		L.RegFunction("BaseEntity_SetHUDScale", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetHUDScale));
		L.RegFunction("BaseEntity_SetPause", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetPause));
		// The Spine-related bindings start here and keep the same convention: the entity index
		// comes first, then that call's own arguments.
		L.RegFunction("BaseEntity_CreateSpine", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_CreateSpine));
		L.RegFunction("BaseEntity_ChangeSpineBody", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ChangeSpineBody));
		L.RegFunction("BaseEntity_LoadSpineSlot", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_LoadSpineSlot));
		L.RegFunction("BaseEntity_HideSpineSlot", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_HideSpineSlot));
		L.RegFunction("BaseEntity_GetSpineTransform", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineTransform));
		L.RegFunction("BaseEntity_DoSpineLocalMove", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_DoSpineLocalMove));
		L.RegFunction("BaseEntity_StopSpineLocalMove", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_StopSpineLocalMove));
		L.RegFunction("BaseEntity_SetSpineColor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineColor));
		L.RegFunction("BaseEntity_GetSpineColor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineColor));
		L.RegFunction("BaseEntity_DoSpineFadeToColor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_DoSpineFadeToColor));
		L.RegFunction("BaseEntity_SetSpineSortingLayer", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineSortingLayer));
		L.RegFunction("BaseEntity_SetSpineSortingOrder", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineSortingOrder));
		L.RegFunction("BaseEntity_SetSpineAnimatorSpeed", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineAnimatorSpeed));
		L.RegFunction("BaseEntity_StopSpineAnimator", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_StopSpineAnimator));
		L.RegFunction("BaseEntity_SetSpineScale", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineScale));
		L.RegFunction("BaseEntity_SetSpineFlipX", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineFlipX));
		L.RegFunction("BaseEntity_SetSpineFlipY", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineFlipY));
		L.RegFunction("BaseEntity_SetSpineActorOffset", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineActorOffset));
		L.RegFunction("BaseEntity_GetSpineSortID", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineSortID));
		L.RegFunction("BaseEntity_RayHitSpine", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_RayHitSpine));
		L.RegFunction("BaseEntity_RayHitSpinePerspective", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_RayHitSpinePerspective));
		L.RegFunction("BaseEntity_SetSpineSlotInheritColor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineSlotInheritColor));
		L.RegFunction("BaseEntity_TwinkleSpine", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_TwinkleSpine));
		L.RegFunction("BaseEntity_ShowSpineShadow", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ShowSpineShadow));
		L.RegFunction("BaseEntity_MountSpine", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_MountSpine));
		L.RegFunction("BaseEntity_UnMountSpine", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_UnMountSpine));
		L.RegFunction("BaseEntity_SetSpineActive", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineActive));
		L.RegFunction("BaseEntity_GetSpineScale", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineScale));
		L.RegFunction("BaseEntity_GetSpineHudOffset", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineHudOffset));
		L.RegFunction("BaseEntity_GetSpineBottomHudOffset", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineBottomHudOffset));
		L.RegFunction("BaseEntity_GetSpineFlipX", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineFlipX));
		L.RegFunction("BaseEntity_SetSpineShaderType", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineShaderType));
		L.RegFunction("BaseEntity_SetSpineUpdateMode", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineUpdateMode));
		L.RegFunction("BaseEntity_PlaySpineEffect", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PlaySpineEffect));
		L.RegFunction("BaseEntity_ChangeSpineSlotDisplay", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ChangeSpineSlotDisplay));
		L.RegFunction("BaseEntity_AddSpineSkeletonSlot", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_AddSpineSkeletonSlot));
		L.RegFunction("BaseEntity_ChangeSpineFollowSlotDisplay", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ChangeSpineFollowSlotDisplay));
		L.RegFunction("BaseEntity_ChangeSpineSlotImage", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ChangeSpineSlotImage));
		L.RegFunction("BaseEntity_PlaySpineEffectOnActor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_PlaySpineEffectOnActor));
		L.RegFunction("BaseEntity_RemoveSpineEffectOnActor", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_RemoveSpineEffectOnActor));
		L.RegFunction("BaseEntity_GetSpineSlotTransform", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineSlotTransform));
		L.RegFunction("BaseEntity_CheckSpineCulling", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_CheckSpineCulling));
		L.RegFunction("BaseEntity_SetSpineAnimation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineAnimation));
		L.RegFunction("BaseEntity_SetSpineGray", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineGray));
		L.RegFunction("BaseEntity_EnableSpineRayHit", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_EnableSpineRayHit));
		L.RegFunction("BaseEntity_SetSpineFreezeAnimation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineFreezeAnimation));
		L.RegFunction("BaseEntity_SetMountSeparatorSlotNames", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetMountSeparatorSlotNames));
		L.RegFunction("BaseEntity_SetSpineLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineLocalRotation));
		L.RegFunction("BaseEntity_GetSpineLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpineLocalPosition));
		L.RegFunction("BaseEntity_SetSpineLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpineLocalPosition));
		// Sprite-renderer bindings follow. Several of them use the local name index instead of
		// entityIndex for the same first-slot integer.
		L.RegFunction("BaseEntity_SetSpriteRenderer", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteRenderer));
		L.RegFunction("BaseEntity_SetSpriteRendererLocalRotation", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteRendererLocalRotation));
		L.RegFunction("BaseEntity_GetSpriteRendererFlipX", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpriteRendererFlipX));
		L.RegFunction("BaseEntity_SetSpriteRendererFlipX", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteRendererFlipX));
		L.RegFunction("BaseEntity_SetSpriteRendererScale", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteRendererScale));
		L.RegFunction("BaseEntity_SetSpriteSortingGroup", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteSortingGroup));
		L.RegFunction("BaseEntity_SetSpriteSortingLayer", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteSortingLayer));
		L.RegFunction("BaseEntity_SetSpriteSortingOrder", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteSortingOrder));
		L.RegFunction("BaseEntity_SetSpriteActive", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteActive));
		L.RegFunction("BaseEntity_SetSpriteLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetSpriteLocalPosition));
		L.RegFunction("BaseEntity_GetSpriteLocalPosition", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpriteLocalPosition));
		L.RegFunction("BaseEntity_GetSpriteTransform", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GetSpriteTransform));
		L.RegFunction("BaseEntity_SetChildSpriteRendererAnimationStringID", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildSpriteRendererAnimationStringID));
		L.RegFunction("BaseEntity_SetChildSpriteRendererAnimationStatus", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildSpriteRendererAnimationStatus));
		L.RegFunction("BaseEntity_SetChildSpriteRendererAnimationID", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildSpriteRendererAnimationID));
		L.RegFunction("BaseEntity_SetChildSpriteRendererAnimationCurrentFrame", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildSpriteRendererAnimationCurrentFrame));
		L.RegFunction("BaseEntity_SetChildSpriteRendererAnimationEffect", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_SetChildSpriteRendererAnimationEffect));
		// Getter and setter pairs follow. The plain name reads a value for an entity. The _set
		// name forwards a new value, and the callback pushes back whatever that setter returns, so
		// Lua gets one result from both forms.
		L.RegFunction("BaseEntity_GUID", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GUID));
		L.RegFunction("BaseEntity_GUID_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_GUID_set));
		L.RegFunction("BaseEntity_ThisTransform", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ThisTransform));
		L.RegFunction("BaseEntity_ThisTransform_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_ThisTransform_set));
		L.RegFunction("BaseEntity_EntityType", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_EntityType));
		L.RegFunction("BaseEntity_EntityType_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_EntityType_set));
		L.RegFunction("BaseEntity_IsAwake", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsAwake));
		L.RegFunction("BaseEntity_IsAwake_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsAwake_set));
		L.RegFunction("BaseEntity_CanMove", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_CanMove));
		L.RegFunction("BaseEntity_CanMove_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_CanMove_set));
		L.RegFunction("BaseEntity_IsPauseTime", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsPauseTime));
		L.RegFunction("BaseEntity_IsPauseTime_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsPauseTime_set));
		L.RegFunction("BaseEntity_IsMoving", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsMoving));
		L.RegFunction("BaseEntity_IsMoving_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsMoving_set));
		L.RegFunction("BaseEntity_IsPause", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsPause));
		L.RegFunction("BaseEntity_IsPause_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_IsPause_set));
		L.RegFunction("BaseEntity_Visable", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_Visable));
		L.RegFunction("BaseEntity_Visable_set", new LuaCSFunction(Lua_AirEntityManagerExWrap.BaseEntity_Visable_set));
		// Balances BeginStaticLibs and finishes the AirEntityManagerEx table. Later registrations
		// on the same LuaState depend on this call having run.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds such as IL2CPP expose this static method as a native
	/// function pointer that the Lua runtime can call. Every callback in this class carries it for
	/// the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_InitAtts(IntPtr L)
	{
		// Tells Lua how many values the callback pushed. InitAtts pushes nothing, so the success
		// path sets it to 0.
		int result;
		try
		{
			// Exactly four arguments are required. Any other count raises a Lua error before any
			// slot is converted, so optional trailing arguments are not supported.
			ToLua.CheckArgsCount(L, 4);
			// luaL_checknumber raises a Lua error on a non-number. The int cast truncates toward
			// zero, so 3.9 reaches C# as 3 and -1.5 as -1.
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Converts the Lua array in slot 2 into float[]. The three arrays in slots 2 to 4 are
			// forwarded unchanged, and this wrapper does not compare their lengths.
			float[] values = ToLua.CheckNumberArray<float>(L, 2);
			int[] attstypelist = ToLua.CheckNumberArray<int>(L, 3);
			// CheckBoolArray converts the Lua table of booleans in slot 4 into bool[] for the same
			// call.
			bool[] dosyncs = ToLua.CheckBoolArray(L, 4);
			AirEntityManagerEx.BaseEntity_InitAtts(entityIndex, values, attstypelist, dosyncs);
			result = 0;
		}
		catch (Exception exception)
		{
			// Any exception from argument conversion or from the forwarded call becomes a Lua
			// error here. It surfaces in the calling script instead of crossing the native
			// boundary as a managed exception.
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_RecycleSelf(IntPtr L)
	{
		int result;
		try
		{
			// A single argument, the entity index. Passing extra arguments raises an error; they
			// are not ignored.
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			AirEntityManagerEx.BaseEntity_RecycleSelf(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_DeleteSelf(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The delay arrives as a Lua double and is narrowed to float. No range check is made
			// here, so zero and negative delays are forwarded as given.
			float delaySeconds = (float)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_DeleteSelf(entityIndex, delaySeconds);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PauseSelf(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// luaL_checkboolean requires a real Lua boolean in slot 2. Values such as nil or 0
			// raise an error instead of being read as false.
			bool pause = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_PauseSelf(entityIndex, pause);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PlayEffect(IntPtr L)
	{
		int result;
		try
		{
			// Reads the raw argument count, because AirEntityManagerEx has two PlayEffect
			// overloads. Five arguments select the local-position form, and six add a world
			// position.
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
				int effectTypeIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// ToVector3 converts the Lua Vector3 in slot 3 into a Unity Vector3 for the call.
				Vector3 localPos = ToLua.ToVector3(L, 3);
				bool useTimeLimit = LuaDLL.luaL_checkboolean(L, 4);
				bool disableBvb = LuaDLL.luaL_checkboolean(L, 5);
				int gid = AirEntityManagerEx.BaseEntity_PlayEffect(entityIndex, effectTypeIndex, localPos, useTimeLimit, disableBvb);
				// The integer the C# call returns is pushed to Lua. BaseEntity_SleepEffect takes a
				// parameter with the same name, gid, as its second argument.
				LuaDLL.lua_pushinteger(L, gid);
				result = 1;
			}
			else if (num == 6)
			{
				int entityIndex2 = (int)LuaDLL.luaL_checknumber(L, 1);
				int effectTypeIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Vector3 localPos2 = ToLua.ToVector3(L, 3);
				// In this six-argument form, slot 3 is the local position and slot 4 the world
				// position. BaseEntity_PlayEffectWithOrder expects them in the opposite order.
				Vector3 worldPos = ToLua.ToVector3(L, 4);
				bool useTimeLimit2 = LuaDLL.luaL_checkboolean(L, 5);
				bool disableBvb2 = LuaDLL.luaL_checkboolean(L, 6);
				int gid2 = AirEntityManagerEx.BaseEntity_PlayEffect(entityIndex2, effectTypeIndex2, localPos2, worldPos, useTimeLimit2, disableBvb2);
				LuaDLL.lua_pushinteger(L, gid2);
				result = 1;
			}
			else
			{
				// Any other count, for example 4 or 7, raises a Lua error that names the method
				// instead of guessing an overload.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.AirEntityManagerEx.BaseEntity_PlayEffect");
			}
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PlayEffectWithOrder(IntPtr L)
	{
		int result;
		try
		{
			// Eight fixed arguments and no overloads, so every slot must be supplied on each call.
			ToLua.CheckArgsCount(L, 8);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int effectTypeIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// World position comes before local position here, in slots 3 and 4. This is the
			// reverse of PlayEffect's six-argument form, so scripts switching between the two must
			// reorder the vectors.
			Vector3 worldPos = ToLua.ToVector3(L, 3);
			Vector3 localPos = ToLua.ToVector3(L, 4);
			bool useTimeLimit = LuaDLL.luaL_checkboolean(L, 5);
			bool disableBvb = LuaDLL.luaL_checkboolean(L, 6);
			string layer_name = ToLua.CheckString(L, 7);
			// The sorting order in slot 8 is truncated to int, so 10.7 is forwarded as 10. Both it
			// and the layer name in slot 7 are passed on unchanged.
			int order = (int)LuaDLL.luaL_checknumber(L, 8);
			int gid = AirEntityManagerEx.BaseEntity_PlayEffectWithOrder(entityIndex, effectTypeIndex, worldPos, localPos, useTimeLimit, disableBvb, layer_name, order);
			// One result, the integer returned by the C# call, which goes back to the script like
			// the result of PlayEffect.
			LuaDLL.lua_pushinteger(L, gid);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SleepEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The second number is forwarded as gid, the same name as the value that PlayEffect
			// and PlayEffectWithOrder push back.
			int gid = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SleepEffect(entityIndex, gid);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SleepAllEffect(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the entity index and returns nothing. No gid is needed because this call
			// is not aimed at a single effect.
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			AirEntityManagerEx.BaseEntity_SleepAllEffect(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Named index instead of entityIndex, but it is read from slot 1 and truncated in the
			// same way.
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 o = AirEntityManagerEx.BaseEntity_GetLocalPosition(index);
			// Vector3 is a value type, so ToLua.Push hands Lua a Vector3 value. Changing it in the
			// script does not move the entity until it is passed to a setter.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pairs with BaseEntity_GetLocalPosition. Float values go to a Lua double and back to
			// float exactly, so a position read there and passed here round-trips unchanged.
			Vector3 pos = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetLocalPosition(entityIndex, pos);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// Same shape as the local-position getter: one index in, one Vector3 value out.
			Vector3 o = AirEntityManagerEx.BaseEntity_GetPosition(index);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Two arguments, the index and a Vector3. Nothing is pushed back, so the callback
			// returns 0.
			Vector3 o = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetPosition(entityIndex, o);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_InverseTransformPoint(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// The point in slot 2 is forwarded unchanged, and the Vector3 that
			// InverseTransformPoint returns is pushed as the only result.
			Vector3 worldPos = ToLua.ToVector3(L, 2);
			Vector3 o = AirEntityManagerEx.BaseEntity_InverseTransformPoint(index, worldPos);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_TransformPoint(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// The local is named worldPos in both this callback and the inverse one. Only the
			// called C# method differs between them.
			Vector3 worldPos = ToLua.ToVector3(L, 2);
			Vector3 o = AirEntityManagerEx.BaseEntity_TransformPoint(index, worldPos);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetEntityActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The boolean in slot 2 must be a real Lua boolean, as in the other flag setters.
			bool active = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetEntityActive(entityIndex, active);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSortingGroup(IntPtr L)
	{
		int result;
		try
		{
			// Sets layer name and order in one call. The next two callbacks set each part on its
			// own, with two arguments each.
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string layerName = ToLua.CheckString(L, 2);
			// The order is truncated toward zero like every other integer read in this file. For
			// example, -2.5 becomes -2.
			int order = (int)LuaDLL.luaL_checknumber(L, 3);
			AirEntityManagerEx.BaseEntity_SetSortingGroup(entityIndex, layerName, order);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSortingGroupLayerName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Only the layer name is forwarded. The order is left to whatever AirEntityManagerEx
			// keeps for the entity.
			string layerName = ToLua.CheckString(L, 2);
			AirEntityManagerEx.BaseEntity_SetSortingGroupLayerName(entityIndex, layerName);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSortingGroupOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int order = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSortingGroupOrder(entityIndex, order);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSortingGroupLayerName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string s = AirEntityManagerEx.BaseEntity_GetSortingGroupLayerName(entityIndex);
			// lua_pushstring converts the C# string for Lua. The callback reports one result no
			// matter what the string contains.
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSortingGroupLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int num = AirEntityManagerEx.BaseEntity_GetSortingGroupLayer(entityIndex);
			// Returns the sorting layer as an integer. The getter above returns its name as a
			// string.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSortingGroupOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int num = AirEntityManagerEx.BaseEntity_GetSortingGroupOrder(entityIndex);
			// The order is pushed as a Lua integer, so scripts can compare it directly with the
			// value they gave SetSortingGroupOrder.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_CreateCollider(IntPtr L)
	{
		int result;
		try
		{
			// Ten positional arguments in this order: entity, collider index, layer, rotation,
			// collider type, bounds array, water-sensor flag, auto-expansion flag, width, and
			// speed.
			ToLua.CheckArgsCount(L, 10);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Selects which collider of the entity this call creates. The later collider callbacks
			// take the same number in slot 2 to address it.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			Vector3 rotation = ToLua.ToVector3(L, 4);
			int colliderType = (int)LuaDLL.luaL_checknumber(L, 5);
			float[] bounds = ToLua.CheckNumberArray<float>(L, 6);
			bool waterSensor = LuaDLL.luaL_checkboolean(L, 7);
			bool autoExpansion = LuaDLL.luaL_checkboolean(L, 8);
			// Width and speed are truncated to int, so a width of 2.5 arrives as 2.
			// BaseEntity_StartColliderExpansion instead takes fractional growth values.
			int width = (int)LuaDLL.luaL_checknumber(L, 9);
			int speed = (int)LuaDLL.luaL_checknumber(L, 10);
			bool o = AirEntityManagerEx.BaseEntity_CreateCollider(entityIndex, index, layer, rotation, colliderType, bounds, waterSensor, autoExpansion, width, speed);
			// Pushes the boolean returned by the creation call as the only result.
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetColliderBounds(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The bounds array is passed as read, in the same form as CreateCollider's slot 6. Its
			// length is not checked here.
			float[] bounds = ToLua.CheckNumberArray<float>(L, 3);
			AirEntityManagerEx.BaseEntity_SetColliderBounds(entityIndex, index, bounds);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetColliderLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The layer is an integer truncated from the Lua number, and it is forwarded together
			// with the entity and collider indexes.
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			AirEntityManagerEx.BaseEntity_SetColliderLayer(entityIndex, index, layer);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetColliderRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// A rotation Vector3 for one collider. BaseEntity_SetColliderLocalRotation takes the
			// same three arguments but calls a different C# method.
			Vector3 rotation = ToLua.ToVector3(L, 3);
			AirEntityManagerEx.BaseEntity_SetColliderRotation(entityIndex, index, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_EnableCollider(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// Requires a real boolean. Passing nil to mean disable raises an error instead of
			// disabling the collider.
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			AirEntityManagerEx.BaseEntity_EnableCollider(entityIndex, index, enable);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_StartColliderExpansion(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The growth rate and the start time stay floats. For example, 0.5 passed in slot 3
			// arrives as 0.5, unlike the integer speed of CreateCollider.
			float growWidthPerSecond = (float)LuaDLL.luaL_checknumber(L, 3);
			float growStartInSecond = (float)LuaDLL.luaL_checknumber(L, 4);
			// The Lua function in slot 5 is wrapped as an Action<int>. When C# invokes it, the
			// integer argument reaches the Lua function as a number.
			Action<int> onWidthIncreaseFunc = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 5);
			AirEntityManagerEx.BaseEntity_StartColliderExpansion(entityIndex, index, growWidthPerSecond, growStartInSecond, onWidthIncreaseFunc);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_StopColliderExpansion(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The shrink flag in slot 3 is forwarded as given. This callback pushes nothing back.
			bool shrink = LuaDLL.luaL_checkboolean(L, 3);
			AirEntityManagerEx.BaseEntity_StopColliderExpansion(entityIndex, index, shrink);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ClearAllCollider(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes only the entity index. No collider index is passed, because the call is not
			// aimed at one collider.
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			AirEntityManagerEx.BaseEntity_ClearAllCollider(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetColliderWidth(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			float num = AirEntityManagerEx.BaseEntity_GetColliderWidth(entityIndex, index);
			// The float width is widened to double for Lua. The widening is exact, so no precision
			// is lost on the way out.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetColliderLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same argument layout as SetColliderRotation: entity, collider index, then the
			// rotation Vector3.
			Vector3 rotation = ToLua.ToVector3(L, 3);
			AirEntityManagerEx.BaseEntity_SetColliderLocalRotation(entityIndex, index, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetAllColliderLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// No collider index is passed. The single rotation goes to the call that covers all
			// colliders of the entity.
			Vector3 rotation = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetAllColliderLocalRotation(entityIndex, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Rotates by a Vector3 passed in slot 2. The first slot is named index but is read the
			// same way as entityIndex elsewhere.
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 rotation = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetLocalRotation(index, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			// Four arguments, and both flags in slots 3 and 4 are required booleans, so scripts
			// cannot leave either one out.
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 rotation = ToLua.ToVector3(L, 2);
			bool immediately = LuaDLL.luaL_checkboolean(L, 3);
			bool reset = LuaDLL.luaL_checkboolean(L, 4);
			AirEntityManagerEx.BaseEntity_SetChildLocalRotation(entityIndex, rotation, immediately, reset);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PlaySound(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int soundIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// The two volume bounds and the pitch are each narrowed to float. Their relative order
			// is not checked before forwarding.
			float vMin = (float)LuaDLL.luaL_checknumber(L, 3);
			float vMax = (float)LuaDLL.luaL_checknumber(L, 4);
			float pitch = (float)LuaDLL.luaL_checknumber(L, 5);
			// This callback pushes nothing, so Lua gets no value back from PlaySound.
			AirEntityManagerEx.BaseEntity_PlaySound(entityIndex, soundIndex, vMin, vMax, pitch);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_StopSound(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Forwards the second number as soundGID. PlaySound returns nothing, so this value
			// reaches the script by other means.
			int soundGID = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_StopSound(entityIndex, soundGID);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_RemoveHUD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes only the entity index and returns nothing.
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			AirEntityManagerEx.BaseEntity_RemoveHUD(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetHUDScale(IntPtr L)
	{
		int result;
		try
		{
			// Seven numbers: the index, then scale x, y and z, then offset x, y and z, each
			// narrowed to float. They are passed as separate floats, not as Vector3 values.
			ToLua.CheckArgsCount(L, 7);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float z = (float)LuaDLL.luaL_checknumber(L, 4);
			float offsetX = (float)LuaDLL.luaL_checknumber(L, 5);
			float offsetY = (float)LuaDLL.luaL_checknumber(L, 6);
			float offsetZ = (float)LuaDLL.luaL_checknumber(L, 7);
			AirEntityManagerEx.BaseEntity_SetHUDScale(index, x, y, z, offsetX, offsetY, offsetZ);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Takes a boolean, like PauseSelf, but forwards to a different C# method, so the two
			// are not interchangeable names.
			bool isPause = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetPause(entityIndex, isPause);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_CreateSpine(IntPtr L)
	{
		int result;
		try
		{
			// Seven arguments in this order: entity, spine index, skin index array, layer name,
			// order, scale, and completion callback.
			ToLua.CheckArgsCount(L, 7);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// Converts the Lua array of numbers in slot 3 into int[] and forwards it unchanged.
			int[] skinIndexArray = ToLua.CheckNumberArray<int>(L, 3);
			string layerName = ToLua.CheckString(L, 4);
			int order = (int)LuaDLL.luaL_checknumber(L, 5);
			float actScale = (float)LuaDLL.luaL_checknumber(L, 6);
			// Wraps the Lua function in slot 7 as a parameterless Action, and forwards it to the
			// C# call as onComplete.
			Action onComplete = (Action)ToLua.CheckDelegate<Action>(L, 7);
			AirEntityManagerEx.BaseEntity_CreateSpine(entityIndex, index, skinIndexArray, layerName, order, actScale, onComplete);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ChangeSpineBody(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int newIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int[] skinIndexArray = ToLua.CheckNumberArray<int>(L, 3);
			// The delay for slots that don't change arrives as a float, and it is forwarded
			// together with the new index and skin array.
			float resetNoChangeSlotsDelay = (float)LuaDLL.luaL_checknumber(L, 4);
			AirEntityManagerEx.BaseEntity_ChangeSpineBody(entityIndex, newIndex, skinIndexArray, resetNoChangeSlotsDelay);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_LoadSpineSlot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			// A slot is addressed by its string name plus an integer figure index, and both are
			// forwarded as given.
			int figureIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			AirEntityManagerEx.BaseEntity_LoadSpineSlot(entityIndex, slotName, figureIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_HideSpineSlot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Only the slot name is needed to hide the slot. Nothing is returned.
			string slotName = ToLua.CheckString(L, 2);
			AirEntityManagerEx.BaseEntity_HideSpineSlot(entityIndex, slotName);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			Transform o = AirEntityManagerEx.BaseEntity_GetSpineTransform(index);
			// Pushes the Transform as a tolua object reference, so Lua can call Transform members
			// on it directly.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_DoSpineLocalMove(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments call the overload without easing. Four add an integer ease in slot
			// 4, and any other count raises an error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
				Vector3 destPosition = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				AirEntityManagerEx.BaseEntity_DoSpineLocalMove(entityIndex, destPosition, duration);
				result = 0;
			}
			else if (num == 4)
			{
				int entityIndex2 = (int)LuaDLL.luaL_checknumber(L, 1);
				Vector3 destPosition2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The ease is passed as a plain int, and its meaning is defined by the
				// four-argument overload that receives it.
				int ease = (int)LuaDLL.luaL_checknumber(L, 4);
				AirEntityManagerEx.BaseEntity_DoSpineLocalMove(entityIndex2, destPosition2, duration2, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.AirEntityManagerEx.BaseEntity_DoSpineLocalMove");
			}
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_StopSpineLocalMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes only the entity index. It pairs with the move started by
			// BaseEntity_DoSpineLocalMove.
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			AirEntityManagerEx.BaseEntity_StopSpineLocalMove(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// ToColor converts the Lua Color in slot 2 into a Unity Color.
			Color color = ToLua.ToColor(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineColor(entityIndex, color);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Color o = AirEntityManagerEx.BaseEntity_GetSpineColor(entityIndex);
			// Color is a value type, so the script receives a Color value that it can change
			// without affecting the entity.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_DoSpineFadeToColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Color color = ToLua.ToColor(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			// The Lua function in slot 4 comes before the delay in slot 5. All five arguments must
			// be supplied.
			Action callback = (Action)ToLua.CheckDelegate<Action>(L, 4);
			float fixedDelay = (float)LuaDLL.luaL_checknumber(L, 5);
			AirEntityManagerEx.BaseEntity_DoSpineFadeToColor(entityIndex, color, duration, callback, fixedDelay);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineSortingLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Changes only the layer name. The sorting order is set by the next binding.
			string layerName = ToLua.CheckString(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineSortingLayer(entityIndex, layerName);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineSortingOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The order is truncated to int before forwarding.
			int order = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineSortingOrder(entityIndex, order);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineAnimatorSpeed(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The speed stays a float. For example, 0.5 arrives as 0.5 and is not rounded.
			float speed = (float)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineAnimatorSpeed(entityIndex, speed);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_StopSpineAnimator(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// speedIndex is an integer, unlike the float speed of SetSpineAnimatorSpeed. It is
			// forwarded with a float delay in slot 3.
			int speedIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			float delaySeconds = (float)LuaDLL.luaL_checknumber(L, 3);
			AirEntityManagerEx.BaseEntity_StopSpineAnimator(entityIndex, speedIndex, delaySeconds);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// A single uniform scale number, narrowed to float. BaseEntity_GetSpineScale reads a
			// single float back.
			float scale = (float)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineScale(entityIndex, scale);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Flip flags must be real booleans. The same holds for the Y variant below.
			bool flip = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineFlipX(entityIndex, flip);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineFlipY(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool flip = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineFlipY(entityIndex, flip);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineActorOffset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The offset Vector3 in slot 2 is forwarded without change.
			Vector3 offset = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineActorOffset(entityIndex, offset);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineSortID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The integer sort ID is pushed as the only result.
			int num = AirEntityManagerEx.BaseEntity_GetSpineSortID(entityIndex);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_RayHitSpine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 hitPoint = ToLua.ToVector3(L, 2);
			// ToRay converts the Lua Ray in slot 3. hitPoint is passed by value, so the call
			// cannot hand a position back through it; only the boolean returns.
			Ray ray = ToLua.ToRay(L, 3);
			bool ret = AirEntityManagerEx.BaseEntity_RayHitSpine(entityIndex, hitPoint, ray);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_RayHitSpinePerspective(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments and no ray, unlike BaseEntity_RayHitSpine. The boolean result is
			// pushed the same way.
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 hitPoint = ToLua.ToVector3(L, 2);
			bool ret = AirEntityManagerEx.BaseEntity_RayHitSpinePerspective(entityIndex, hitPoint);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineSlotInheritColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			// Two strings and a boolean follow the entity index, and all three are forwarded in
			// order.
			string stringValue = ToLua.CheckString(L, 3);
			bool boolValue = LuaDLL.luaL_checkboolean(L, 4);
			AirEntityManagerEx.BaseEntity_SetSpineSlotInheritColor(entityIndex, slotName, stringValue, boolValue);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_TwinkleSpine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Duration comes before color here, the reverse of DoSpineFadeToColor, which takes the
			// color first.
			float duration = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color color = ToLua.ToColor(L, 3);
			AirEntityManagerEx.BaseEntity_TwinkleSpine(entityIndex, duration, color);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ShowSpineShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The show flag must be a real boolean. Nothing is pushed back.
			bool show = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_ShowSpineShadow(entityIndex, show);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_MountSpine(IntPtr L)
	{
		int result;
		try
		{
			// Seven arguments like CreateSpine, but slot 5 is the scale and slot 6 a position
			// offset. There is no sorting-order argument.
			ToLua.CheckArgsCount(L, 7);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int[] skinIndexArray = ToLua.CheckNumberArray<int>(L, 3);
			string layerName = ToLua.CheckString(L, 4);
			float actScale = (float)LuaDLL.luaL_checknumber(L, 5);
			Vector3 localPosOffset = ToLua.ToVector3(L, 6);
			// The completion callback comes last and is wrapped as a parameterless Action, as in
			// CreateSpine.
			Action onComplete = (Action)ToLua.CheckDelegate<Action>(L, 7);
			AirEntityManagerEx.BaseEntity_MountSpine(entityIndex, index, skinIndexArray, layerName, actScale, localPosOffset, onComplete);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_UnMountSpine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Takes only the entity index and undoes nothing else on the Lua side. All work
			// happens in the forwarded call.
			AirEntityManagerEx.BaseEntity_UnMountSpine(entityIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool active = LuaDLL.luaL_checkboolean(L, 2);
			// Slot 2 must be a real boolean. Nothing is returned to the script.
			AirEntityManagerEx.BaseEntity_SetSpineActive(entityIndex, active);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			float num = AirEntityManagerEx.BaseEntity_GetSpineScale(entityIndex);
			// The float scale is widened to a Lua number. For example, 1.5 reads back as 1.5.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineHudOffset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes a Vector3 value. The bottom variant below has the same shape.
			Vector3 o = AirEntityManagerEx.BaseEntity_GetSpineHudOffset(entityIndex);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineBottomHudOffset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 o = AirEntityManagerEx.BaseEntity_GetSpineBottomHudOffset(entityIndex);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes the current horizontal flip as a boolean, matching the flag that
			// SetSpineFlipX takes.
			bool ret = AirEntityManagerEx.BaseEntity_GetSpineFlipX(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineShaderType(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The shader type is an integer, and this wrapper forwards it without mapping it to
			// any names.
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineShaderType(entityIndex, type);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineUpdateMode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The update mode is also an integer, forwarded unchanged.
			int mode = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineUpdateMode(entityIndex, mode);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PlaySpineEffect(IntPtr L)
	{
		int result;
		try
		{
			// Same overload scheme as BaseEntity_PlayEffect: five arguments for the local-position
			// form, six to add a world position in slot 4.
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
				int effectTypeIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				Vector3 localPos = ToLua.ToVector3(L, 3);
				bool useTimeLimit = LuaDLL.luaL_checkboolean(L, 4);
				bool disableBvb = LuaDLL.luaL_checkboolean(L, 5);
				int yuid = AirEntityManagerEx.BaseEntity_PlaySpineEffect(entityIndex, effectTypeIndex, localPos, useTimeLimit, disableBvb);
				// The integer returned by the C# call is named yuid here, but it is pushed exactly
				// like PlayEffect's gid.
				LuaDLL.lua_pushinteger(L, yuid);
				result = 1;
			}
			else if (num == 6)
			{
				int entityIndex2 = (int)LuaDLL.luaL_checknumber(L, 1);
				int effectTypeIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Vector3 localPos2 = ToLua.ToVector3(L, 3);
				Vector3 worldPos = ToLua.ToVector3(L, 4);
				bool useTimeLimit2 = LuaDLL.luaL_checkboolean(L, 5);
				bool disableBvb2 = LuaDLL.luaL_checkboolean(L, 6);
				int yuid2 = AirEntityManagerEx.BaseEntity_PlaySpineEffect(entityIndex2, effectTypeIndex2, localPos2, worldPos, useTimeLimit2, disableBvb2);
				LuaDLL.lua_pushinteger(L, yuid2);
				result = 1;
			}
			else
			{
				// Any count other than five or six raises a Lua error naming this method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.AirEntityManagerEx.BaseEntity_PlaySpineEffect");
			}
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ChangeSpineSlotDisplay(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			string displayName = ToLua.CheckString(L, 3);
			// The slot name, display name and atlas index are forwarded in order.
			// AddSpineSkeletonSlot below takes the same four slots.
			int atlasIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			AirEntityManagerEx.BaseEntity_ChangeSpineSlotDisplay(entityIndex, slotName, displayName, atlasIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_AddSpineSkeletonSlot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			string displayName = ToLua.CheckString(L, 3);
			int atlasIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			AirEntityManagerEx.BaseEntity_AddSpineSkeletonSlot(entityIndex, slotName, displayName, atlasIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ChangeSpineFollowSlotDisplay(IntPtr L)
	{
		int result;
		try
		{
			// Five arguments: the entity, then slot, bone and attachment names, then an atlas
			// index.
			ToLua.CheckArgsCount(L, 5);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			string boneName = ToLua.CheckString(L, 3);
			string attachmentName = ToLua.CheckString(L, 4);
			int atlasIndex = (int)LuaDLL.luaL_checknumber(L, 5);
			AirEntityManagerEx.BaseEntity_ChangeSpineFollowSlotDisplay(entityIndex, slotName, boneName, attachmentName, atlasIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ChangeSpineSlotImage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			// The third argument is a resource path string, and it is forwarded unchanged.
			string imageResPath = ToLua.CheckString(L, 3);
			AirEntityManagerEx.BaseEntity_ChangeSpineSlotImage(entityIndex, slotName, imageResPath);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_PlaySpineEffectOnActor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int effectTypeIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string actorName = ToLua.CheckString(L, 3);
			Vector3 localPos = ToLua.ToVector3(L, 4);
			Vector3 localAngle = ToLua.ToVector3(L, 5);
			int gid = AirEntityManagerEx.BaseEntity_PlaySpineEffectOnActor(entityIndex, effectTypeIndex, actorName, localPos, localAngle);
			// Returns the integer from the C# call. BaseEntity_RemoveSpineEffectOnActor takes a
			// parameter of the same name, gid.
			LuaDLL.lua_pushinteger(L, gid);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_RemoveSpineEffectOnActor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Takes the entity and that gid, and returns nothing.
			int gid = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_RemoveSpineEffectOnActor(entityIndex, gid);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineSlotTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string slotName = ToLua.CheckString(L, 2);
			// Looks up a slot by name and pushes the resulting Transform reference.
			Transform o = AirEntityManagerEx.BaseEntity_GetSpineSlotTransform(entityIndex, slotName);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_CheckSpineCulling(IntPtr L)
	{
		int result;
		try
		{
			// Four arguments: the entity, an origin Vector3, and two float distances. Nothing is
			// pushed back.
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 origin = ToLua.ToVector3(L, 2);
			float distX = (float)LuaDLL.luaL_checknumber(L, 3);
			float distY = (float)LuaDLL.luaL_checknumber(L, 4);
			AirEntityManagerEx.BaseEntity_CheckSpineCulling(entityIndex, origin, distX, distY);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineAnimation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The running flag must be a real boolean, as must the flags of the next three
			// bindings.
			bool running = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineAnimation(entityIndex, running);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineGray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool gray = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineGray(entityIndex, gray);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_EnableSpineRayHit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_EnableSpineRayHit(entityIndex, enable);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineFreezeAnimation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool freeze = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineFreezeAnimation(entityIndex, freeze);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetMountSeparatorSlotNames(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// CheckStringArray converts a Lua array of strings into string[]. The two integers
			// after it are truncated like other ints.
			string[] slotNameArray = ToLua.CheckStringArray(L, 2);
			int firstLocalOrder = (int)LuaDLL.luaL_checknumber(L, 3);
			int lastLocalOrder = (int)LuaDLL.luaL_checknumber(L, 4);
			AirEntityManagerEx.BaseEntity_SetMountSeparatorSlotNames(entityIndex, slotNameArray, firstLocalOrder, lastLocalOrder);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// A rotation Vector3 for the spine. The entity-level rotation is set through
			// BaseEntity_SetLocalRotation.
			Vector3 rotation = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineLocalRotation(entityIndex, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpineLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes a Vector3 value, which scripts can pass back unchanged to
			// BaseEntity_SetSpineLocalPosition.
			Vector3 o = AirEntityManagerEx.BaseEntity_GetSpineLocalPosition(index);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpineLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 pos = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpineLocalPosition(entityIndex, pos);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteRenderer(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments pass an action name and a flag. Four insert a hit-effect name in
			// slot 3, which moves the flag to slot 4.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
				string actionName = ToLua.CheckString(L, 2);
				bool immediately = LuaDLL.luaL_checkboolean(L, 3);
				AirEntityManagerEx.BaseEntity_SetSpriteRenderer(entityIndex, actionName, immediately);
				result = 0;
			}
			else if (num == 4)
			{
				int entityIndex2 = (int)LuaDLL.luaL_checknumber(L, 1);
				string actionName2 = ToLua.CheckString(L, 2);
				string hitEffectName = ToLua.CheckString(L, 3);
				bool immediately2 = LuaDLL.luaL_checkboolean(L, 4);
				AirEntityManagerEx.BaseEntity_SetSpriteRenderer(entityIndex2, actionName2, hitEffectName, immediately2);
				result = 0;
			}
			else
			{
				// Any other count raises a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.AirEntityManagerEx.BaseEntity_SetSpriteRenderer");
			}
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteRendererLocalRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The rotation Vector3 goes to the sprite renderer, not to the whole entity.
			Vector3 rotation = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteRendererLocalRotation(entityIndex, rotation);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpriteRendererFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes the flip state as a boolean, matching the flag that
			// BaseEntity_SetSpriteRendererFlipX takes.
			bool ret = AirEntityManagerEx.BaseEntity_GetSpriteRendererFlipX(index);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteRendererFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			bool flipX = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteRendererFlipX(index, flipX);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteRendererScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// A single float scale, with no per-axis values.
			float scale = (float)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteRendererScale(index, scale);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteSortingGroup(IntPtr L)
	{
		int result;
		try
		{
			// Layer and order are set together here. The next two bindings set each one alone.
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string layerName = ToLua.CheckString(L, 2);
			int order = (int)LuaDLL.luaL_checknumber(L, 3);
			AirEntityManagerEx.BaseEntity_SetSpriteSortingGroup(entityIndex, layerName, order);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteSortingLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string layerName = ToLua.CheckString(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteSortingLayer(entityIndex, layerName);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteSortingOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int order = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteSortingOrder(entityIndex, order);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// The flag in slot 2 must be a real boolean.
			bool val = LuaDLL.luaL_checkboolean(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteActive(index, val);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetSpriteLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// Sets the sprite's local position. BaseEntity_GetSpriteLocalPosition returns the same
			// Vector3 shape.
			Vector3 localPos = ToLua.ToVector3(L, 2);
			AirEntityManagerEx.BaseEntity_SetSpriteLocalPosition(index, localPos);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpriteLocalPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			Vector3 o = AirEntityManagerEx.BaseEntity_GetSpriteLocalPosition(index);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GetSpriteTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes the sprite's Transform reference, so scripts can manipulate it directly.
			Transform o = AirEntityManagerEx.BaseEntity_GetSpriteTransform(index);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildSpriteRendererAnimationStringID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			string name = ToLua.CheckString(L, 2);
			bool loop = LuaDLL.luaL_checkboolean(L, 3);
			// The Lua function in slot 4 is wrapped as a UnityAction, a parameterless Unity
			// delegate. It is passed with the animation name and loop flag.
			UnityAction action = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 4);
			AirEntityManagerEx.BaseEntity_SetChildSpriteRendererAnimationStringID(entityIndex, name, loop, action);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildSpriteRendererAnimationStatus(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The status is an integer, forwarded unchanged.
			int status = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetChildSpriteRendererAnimationStatus(entityIndex, status);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildSpriteRendererAnimationID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Selects the animation by numeric ID instead of by string name, and it also takes a
			// loop flag.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			bool loop = LuaDLL.luaL_checkboolean(L, 3);
			AirEntityManagerEx.BaseEntity_SetChildSpriteRendererAnimationID(entityIndex, id, loop);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildSpriteRendererAnimationCurrentFrame(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The second number is named index but is forwarded to the current-frame setter.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetChildSpriteRendererAnimationCurrentFrame(entityIndex, index);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_SetChildSpriteRendererAnimationEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The effect ID is truncated to int before forwarding.
			int effectid = (int)LuaDLL.luaL_checknumber(L, 2);
			AirEntityManagerEx.BaseEntity_SetChildSpriteRendererAnimationEffect(entityIndex, effectid);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GUID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The GUID is returned to Lua as an integer.
			int num = AirEntityManagerEx.BaseEntity_GUID(entityIndex);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_GUID_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first slot is named GUIDIndex but is read the same way as entityIndex elsewhere.
			int GUIDIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// The setter's return value is pushed, so Lua gets one result from the _set call as
			// well.
			int num = AirEntityManagerEx.BaseEntity_GUID_set(GUIDIndex, value);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ThisTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			Transform o = AirEntityManagerEx.BaseEntity_ThisTransform(entityIndex);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_ThisTransform_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// CheckObject<Transform> converts slot 2 to a Transform and raises a Lua error for
			// objects of other types.
			Transform value = (Transform)ToLua.CheckObject<Transform>(L, 2);
			// The Transform returned by the setter is pushed back as the only result.
			Transform o = AirEntityManagerEx.BaseEntity_ThisTransform_set(entityIndex, value);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_EntityType(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// The entity type is pushed as an integer.
			int num = AirEntityManagerEx.BaseEntity_EntityType(entityIndex);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_EntityType_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int EntityTypeIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// Forwards the new type and pushes the integer the setter returns.
			int num = AirEntityManagerEx.BaseEntity_EntityType_set(EntityTypeIndex, value);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsAwake(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes the entity's awake state as a boolean.
			bool ret = AirEntityManagerEx.BaseEntity_IsAwake(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsAwake_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// The value must be a real boolean. The setter's boolean return is pushed back.
			bool ret = AirEntityManagerEx.BaseEntity_IsAwake_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_CanMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes whether the entity can move, as a boolean.
			bool ret = AirEntityManagerEx.BaseEntity_CanMove(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_CanMove_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// Forwards the new flag and pushes the setter's boolean result.
			bool ret = AirEntityManagerEx.BaseEntity_CanMove_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsPauseTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Reads the pause-time flag. It is a separate value from IsPause below.
			bool ret = AirEntityManagerEx.BaseEntity_IsPauseTime(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsPauseTime_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// Forwards the flag and returns the setter's result to Lua.
			bool ret = AirEntityManagerEx.BaseEntity_IsPauseTime_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsMoving(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Pushes whether the entity is moving, as a boolean.
			bool ret = AirEntityManagerEx.BaseEntity_IsMoving(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsMoving_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// Forwards the moving flag and pushes the setter's boolean.
			bool ret = AirEntityManagerEx.BaseEntity_IsMoving_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Reads the pause flag through its own getter, separate from IsPauseTime above.
			bool ret = AirEntityManagerEx.BaseEntity_IsPause(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_IsPause_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// Forwards the pause flag and pushes the setter's boolean result.
			bool ret = AirEntityManagerEx.BaseEntity_IsPause_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_Visable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			// Visable is the spelling used on both the Lua and C# sides, so scripts must call it
			// with this name.
			bool ret = AirEntityManagerEx.BaseEntity_Visable(entityIndex);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BaseEntity_Visable_set(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int entityIndex = (int)LuaDLL.luaL_checknumber(L, 1);
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			// The last setter follows the same pattern: a required boolean in, and the setter's
			// boolean pushed back as one result.
			bool ret = AirEntityManagerEx.BaseEntity_Visable_set(entityIndex, value);
			LuaDLL.lua_pushboolean(L, ret);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception);
		}
		return result;
	}
}
