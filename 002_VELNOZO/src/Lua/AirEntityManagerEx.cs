/*
 * Lets Lua scripts operate on game entities by an integer index: each static method looks the
 * entity up with BaseEntity.GetObject, forwards its remaining arguments unchanged and in the same
 * order to the matching BaseEntity member, and returns that member's result, if any. No state is
 * kept between calls. Every method repeats the lookup, so the index is the only link a script
 * holds, and nothing here tracks entity lifetime or checks that the index is valid. Paired
 * overloads mirror BaseEntity's own overloads. Property wrappers come in pairs, where the _set
 * form assigns the value and then reads it back.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using obdeRex;

namespace Lua
{
    /// <summary>
    /// Generated from the calls of Lua_AirEntityManagerExWrap: scripts reach an entity by its index.
    /// BaseEntity_X(entityIndex, ...) is member X of BaseEntity.GetObject(entityIndex); BaseEntity_X_set sets
    /// property X and returns its new value.
    /// </summary>
    public static class AirEntityManagerEx
    {
        /// <summary>
        /// Arrays are reference types, so the three arrays reach InitAtts as the same instances,
        /// not copies; any change InitAtts makes to them is visible to the caller. Arrays of
        /// different lengths are passed as they are, with no check here.
        /// </summary>
        public static void BaseEntity_InitAtts(int entityIndex, float[] values, int[] attstypelist, bool[] dosyncs)
        {
            BaseEntity.GetObject(entityIndex).InitAtts(values, attstypelist, dosyncs);
        }

        /// <summary>
        /// After this call, the wrapper does not mark the index as used up, so what a later call
        /// with the same index reaches depends only on what GetObject returns then.
        /// </summary>
        public static void BaseEntity_RecycleSelf(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).RecycleSelf();
        }

        /// <summary>
        /// delaySeconds is forwarded without clamping, so zero, negative or very large delays are
        /// left for DeleteSelf to handle.
        /// </summary>
        public static void BaseEntity_DeleteSelf(int entityIndex, float delaySeconds)
        {
            BaseEntity.GetObject(entityIndex).DeleteSelf(delaySeconds);
        }

        /// <summary>
        /// Each pause-related wrapper reaches only its own member: PauseSelf here, SetPause further
        /// down and the IsPause property setter near the end. None of them calls the others.
        /// </summary>
        public static void BaseEntity_PauseSelf(int entityIndex, bool pause)
        {
            BaseEntity.GetObject(entityIndex).PauseSelf(pause);
        }

        /// <summary>
        /// Takes no world position. The int that PlayEffect returns is passed back to the script as
        /// it is.
        /// </summary>
        public static int BaseEntity_PlayEffect(int entityIndex, int effectTypeIndex, Vector3 localPos, bool useTimeLimit, bool disableBvb)
        {
            return BaseEntity.GetObject(entityIndex).PlayEffect(effectTypeIndex, localPos, useTimeLimit, disableBvb);
        }

        /// <summary>
        /// Adds a world position after localPos. Because both overloads share a name, the argument
        /// count alone decides which one a script reaches.
        /// </summary>
        public static int BaseEntity_PlayEffect(int entityIndex, int effectTypeIndex, Vector3 localPos, Vector3 worldPos, bool useTimeLimit, bool disableBvb)
        {
            return BaseEntity.GetObject(entityIndex).PlayEffect(effectTypeIndex, localPos, worldPos, useTimeLimit, disableBvb);
        }

        /// <summary>
        /// Unlike the PlayEffect overload above, this method takes worldPos before localPos and
        /// forwards them in that same order, so a caller moving between the two must swap the
        /// vectors. layer_name and order go through as given.
        /// </summary>
        public static int BaseEntity_PlayEffectWithOrder(int entityIndex, int effectTypeIndex, Vector3 worldPos, Vector3 localPos, bool useTimeLimit, bool disableBvb, string layer_name, int order)
        {
            return BaseEntity.GetObject(entityIndex).PlayEffectWithOrder(effectTypeIndex, worldPos, localPos, useTimeLimit, disableBvb, layer_name, order);
        }

        /// <summary>
        /// gid is forwarded as given. Nothing here checks that it refers to a playing effect.
        /// </summary>
        public static void BaseEntity_SleepEffect(int entityIndex, int gid)
        {
            BaseEntity.GetObject(entityIndex).SleepEffect(gid);
        }

        public static void BaseEntity_SleepAllEffect(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).SleepAllEffect();
        }

        /// <summary>
        /// Vector3 is a struct, so the script gets a copy. Changing the returned vector does not
        /// move the entity; SetLocalPosition must be called for that.
        /// </summary>
        public static Vector3 BaseEntity_GetLocalPosition(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetLocalPosition();
        }

        public static void BaseEntity_SetLocalPosition(int entityIndex, Vector3 pos)
        {
            BaseEntity.GetObject(entityIndex).SetLocalPosition(pos);
        }

        /// <summary>
        /// Returns a copy, as with GetLocalPosition, so it must be paired with SetPosition to take
        /// effect.
        /// </summary>
        public static Vector3 BaseEntity_GetPosition(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetPosition();
        }

        public static void BaseEntity_SetPosition(int entityIndex, Vector3 o)
        {
            BaseEntity.GetObject(entityIndex).SetPosition(o);
        }

        /// <summary>
        /// The point is forwarded unchanged and the converted point is returned as a new Vector3
        /// value.
        /// </summary>
        public static Vector3 BaseEntity_InverseTransformPoint(int entityIndex, Vector3 worldPos)
        {
            return BaseEntity.GetObject(entityIndex).InverseTransformPoint(worldPos);
        }

        /// <summary>
        /// The parameter named worldPos is passed straight to TransformPoint; the wrapper does no
        /// conversion of its own.
        /// </summary>
        public static Vector3 BaseEntity_TransformPoint(int entityIndex, Vector3 worldPos)
        {
            return BaseEntity.GetObject(entityIndex).TransformPoint(worldPos);
        }

        public static void BaseEntity_SetEntityActive(int entityIndex, bool active)
        {
            BaseEntity.GetObject(entityIndex).SetEntityActive(active);
        }

        /// <summary>
        /// Sets layer name and order in one call. The two wrappers below each change only one of
        /// these values.
        /// </summary>
        public static void BaseEntity_SetSortingGroup(int entityIndex, string layerName, int order)
        {
            BaseEntity.GetObject(entityIndex).SetSortingGroup(layerName, order);
        }

        public static void BaseEntity_SetSortingGroupLayerName(int entityIndex, string layerName)
        {
            BaseEntity.GetObject(entityIndex).SetSortingGroupLayerName(layerName);
        }

        public static void BaseEntity_SetSortingGroupOrder(int entityIndex, int order)
        {
            BaseEntity.GetObject(entityIndex).SetSortingGroupOrder(order);
        }

        /// <summary>
        /// Returns the layer as a string, while GetSortingGroupLayer below returns an int for the
        /// same sorting group.
        /// </summary>
        public static string BaseEntity_GetSortingGroupLayerName(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSortingGroupLayerName();
        }

        public static int BaseEntity_GetSortingGroupLayer(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSortingGroupLayer();
        }

        public static int BaseEntity_GetSortingGroupOrder(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSortingGroupOrder();
        }

        /// <summary>
        /// The bool from CreateCollider is returned unchanged. The index given here is the key that
        /// the later SetCollider*, EnableCollider, expansion and GetColliderWidth wrappers take,
        /// and the bounds array is passed as the same instance.
        /// </summary>
        public static bool BaseEntity_CreateCollider(int entityIndex, int index, int layer, Vector3 rotation, int colliderType, float[] bounds, bool waterSensor, bool autoExpansion, int width, int speed)
        {
            return BaseEntity.GetObject(entityIndex).CreateCollider(index, layer, rotation, colliderType, bounds, waterSensor, autoExpansion, width, speed);
        }

        /// <summary>
        /// bounds is passed by reference, so if the caller reuses the array, any contents that
        /// SetColliderBounds keeps can change with it.
        /// </summary>
        public static void BaseEntity_SetColliderBounds(int entityIndex, int index, float[] bounds)
        {
            BaseEntity.GetObject(entityIndex).SetColliderBounds(index, bounds);
        }

        public static void BaseEntity_SetColliderLayer(int entityIndex, int index, int layer)
        {
            BaseEntity.GetObject(entityIndex).SetColliderLayer(index, layer);
        }

        public static void BaseEntity_SetColliderRotation(int entityIndex, int index, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetColliderRotation(index, rotation);
        }

        public static void BaseEntity_EnableCollider(int entityIndex, int index, bool enable)
        {
            BaseEntity.GetObject(entityIndex).EnableCollider(index, enable);
        }

        /// <summary>
        /// The Action&lt;int&gt; callback is passed straight through, and the wrapper keeps no
        /// reference to it, so when and whether it fires is up to StartColliderExpansion.
        /// </summary>
        public static void BaseEntity_StartColliderExpansion(int entityIndex, int index, float growWidthPerSecond, float growStartInSecond, Action<int> onWidthIncreaseFunc)
        {
            BaseEntity.GetObject(entityIndex).StartColliderExpansion(index, growWidthPerSecond, growStartInSecond, onWidthIncreaseFunc);
        }

        /// <summary>
        /// The shrink flag is the only option passed. index should match one that was passed to
        /// CreateCollider.
        /// </summary>
        public static void BaseEntity_StopColliderExpansion(int entityIndex, int index, bool shrink)
        {
            BaseEntity.GetObject(entityIndex).StopColliderExpansion(index, shrink);
        }

        /// <summary>
        /// Takes no collider index, unlike the other collider wrappers.
        /// </summary>
        public static void BaseEntity_ClearAllCollider(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).ClearAllCollider();
        }

        /// <summary>
        /// Returns the float from GetColliderWidth for the given index as it is.
        /// </summary>
        public static float BaseEntity_GetColliderWidth(int entityIndex, int index)
        {
            return BaseEntity.GetObject(entityIndex).GetColliderWidth(index);
        }

        /// <summary>
        /// Changes one collider by index. SetAllColliderLocalRotation below covers every collider
        /// of the entity with one rotation.
        /// </summary>
        public static void BaseEntity_SetColliderLocalRotation(int entityIndex, int index, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetColliderLocalRotation(index, rotation);
        }

        public static void BaseEntity_SetAllColliderLocalRotation(int entityIndex, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetAllColliderLocalRotation(rotation);
        }

        public static void BaseEntity_SetLocalRotation(int entityIndex, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetLocalRotation(rotation);
        }

        /// <summary>
        /// Both flags are forwarded as given. What immediately and reset change is decided inside
        /// SetChildLocalRotation.
        /// </summary>
        public static void BaseEntity_SetChildLocalRotation(int entityIndex, Vector3 rotation, bool immediately, bool reset)
        {
            BaseEntity.GetObject(entityIndex).SetChildLocalRotation(rotation, immediately, reset);
        }

        /// <summary>
        /// vMin, vMax and pitch are forwarded without range checks. This wrapper returns nothing,
        /// so a script gets no sound id from it.
        /// </summary>
        public static void BaseEntity_PlaySound(int entityIndex, int soundIndex, float vMin, float vMax, float pitch)
        {
            BaseEntity.GetObject(entityIndex).PlaySound(soundIndex, vMin, vMax, pitch);
        }

        /// <summary>
        /// soundGID is forwarded as given. The PlaySound wrapper above returns void, so the id
        /// passed here does not come from that call.
        /// </summary>
        public static void BaseEntity_StopSound(int entityIndex, int soundGID)
        {
            BaseEntity.GetObject(entityIndex).StopSound(soundGID);
        }

        public static void BaseEntity_RemoveHUD(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).RemoveHUD();
        }

        /// <summary>
        /// The first three floats are forwarded as x, y, z and the last three as offsetX, offsetY,
        /// offsetZ, in the same order as SetHUDScale's parameters.
        /// </summary>
        public static void BaseEntity_SetHUDScale(int entityIndex, float x, float y, float z, float offsetX, float offsetY, float offsetZ)
        {
            BaseEntity.GetObject(entityIndex).SetHUDScale(x, y, z, offsetX, offsetY, offsetZ);
        }

        public static void BaseEntity_SetPause(int entityIndex, bool isPause)
        {
            BaseEntity.GetObject(entityIndex).SetPause(isPause);
        }

        /// <summary>
        /// The skin array is passed as the same instance and onComplete is passed through without
        /// being wrapped. The wrapper returns as soon as CreateSpine returns, whether or not
        /// onComplete has been called yet.
        /// </summary>
        public static void BaseEntity_CreateSpine(int entityIndex, int index, int[] skinIndexArray, string layerName, int order, float actScale, Action onComplete)
        {
            BaseEntity.GetObject(entityIndex).CreateSpine(index, skinIndexArray, layerName, order, actScale, onComplete);
        }

        /// <summary>
        /// resetNoChangeSlotsDelay is forwarded unchanged along with the new index and skin array.
        /// </summary>
        public static void BaseEntity_ChangeSpineBody(int entityIndex, int newIndex, int[] skinIndexArray, float resetNoChangeSlotsDelay)
        {
            BaseEntity.GetObject(entityIndex).ChangeSpineBody(newIndex, skinIndexArray, resetNoChangeSlotsDelay);
        }

        public static void BaseEntity_LoadSpineSlot(int entityIndex, string slotName, int figureIndex)
        {
            BaseEntity.GetObject(entityIndex).LoadSpineSlot(slotName, figureIndex);
        }

        public static void BaseEntity_HideSpineSlot(int entityIndex, string slotName)
        {
            BaseEntity.GetObject(entityIndex).HideSpineSlot(slotName);
        }

        /// <summary>
        /// Transform is a reference type, so unlike the Vector3 getters this hands the script the
        /// live object; changes made through it act on the scene directly.
        /// </summary>
        public static Transform BaseEntity_GetSpineTransform(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineTransform();
        }

        /// <summary>
        /// Uses CreateSpine's default easing. The overload below adds an int ease, and argument
        /// count picks between them.
        /// </summary>
        public static void BaseEntity_DoSpineLocalMove(int entityIndex, Vector3 destPosition, float duration)
        {
            BaseEntity.GetObject(entityIndex).DoSpineLocalMove(destPosition, duration);
        }

        public static void BaseEntity_DoSpineLocalMove(int entityIndex, Vector3 destPosition, float duration, int ease)
        {
            BaseEntity.GetObject(entityIndex).DoSpineLocalMove(destPosition, duration, ease);
        }

        /// <summary>
        /// Forwarded without arguments. Nothing here records whether a move was started.
        /// </summary>
        public static void BaseEntity_StopSpineLocalMove(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).StopSpineLocalMove();
        }

        /// <summary>
        /// Color is a struct, so the value is copied in here and GetSpineColor below returns a
        /// copy.
        /// </summary>
        public static void BaseEntity_SetSpineColor(int entityIndex, Color color)
        {
            BaseEntity.GetObject(entityIndex).SetSpineColor(color);
        }

        public static Color BaseEntity_GetSpineColor(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineColor();
        }

        /// <summary>
        /// The callback and fixedDelay are forwarded with the color and duration. The wrapper does
        /// not wait for the fade to finish.
        /// </summary>
        public static void BaseEntity_DoSpineFadeToColor(int entityIndex, Color color, float duration, Action callback, float fixedDelay)
        {
            BaseEntity.GetObject(entityIndex).DoSpineFadeToColor(color, duration, callback, fixedDelay);
        }

        public static void BaseEntity_SetSpineSortingLayer(int entityIndex, string layerName)
        {
            BaseEntity.GetObject(entityIndex).SetSpineSortingLayer(layerName);
        }

        public static void BaseEntity_SetSpineSortingOrder(int entityIndex, int order)
        {
            BaseEntity.GetObject(entityIndex).SetSpineSortingOrder(order);
        }

        public static void BaseEntity_SetSpineAnimatorSpeed(int entityIndex, float speed)
        {
            BaseEntity.GetObject(entityIndex).SetSpineAnimatorSpeed(speed);
        }

        /// <summary>
        /// speedIndex and delaySeconds are forwarded unchanged.
        /// </summary>
        public static void BaseEntity_StopSpineAnimator(int entityIndex, int speedIndex, float delaySeconds)
        {
            BaseEntity.GetObject(entityIndex).StopSpineAnimator(speedIndex, delaySeconds);
        }

        public static void BaseEntity_SetSpineScale(int entityIndex, float scale)
        {
            BaseEntity.GetObject(entityIndex).SetSpineScale(scale);
        }

        public static void BaseEntity_SetSpineFlipX(int entityIndex, bool flip)
        {
            BaseEntity.GetObject(entityIndex).SetSpineFlipX(flip);
        }

        public static void BaseEntity_SetSpineFlipY(int entityIndex, bool flip)
        {
            BaseEntity.GetObject(entityIndex).SetSpineFlipY(flip);
        }

        public static void BaseEntity_SetSpineActorOffset(int entityIndex, Vector3 offset)
        {
            BaseEntity.GetObject(entityIndex).SetSpineActorOffset(offset);
        }

        public static int BaseEntity_GetSpineSortID(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineSortID();
        }

        /// <summary>
        /// Ray is a struct, so it is copied into the call. The bool answer is returned as it is.
        /// </summary>
        public static bool BaseEntity_RayHitSpine(int entityIndex, Vector3 hitPoint, Ray ray)
        {
            return BaseEntity.GetObject(entityIndex).RayHitSpine(hitPoint, ray);
        }

        /// <summary>
        /// Takes only a hit point and no ray, unlike RayHitSpine above.
        /// </summary>
        public static bool BaseEntity_RayHitSpinePerspective(int entityIndex, Vector3 hitPoint)
        {
            return BaseEntity.GetObject(entityIndex).RayHitSpinePerspective(hitPoint);
        }

        public static void BaseEntity_SetSpineSlotInheritColor(int entityIndex, string slotName, string stringValue, bool boolValue)
        {
            BaseEntity.GetObject(entityIndex).SetSpineSlotInheritColor(slotName, stringValue, boolValue);
        }

        public static void BaseEntity_TwinkleSpine(int entityIndex, float duration, UnityEngine.Color color)
        {
            BaseEntity.GetObject(entityIndex).TwinkleSpine(duration, color);
        }

        public static void BaseEntity_ShowSpineShadow(int entityIndex, bool show)
        {
            BaseEntity.GetObject(entityIndex).ShowSpineShadow(show);
        }

        /// <summary>
        /// The skin array and onComplete are passed through as with CreateSpine. This variant takes
        /// localPosOffset and has no sorting order parameter.
        /// </summary>
        public static void BaseEntity_MountSpine(int entityIndex, int index, int[] skinIndexArray, string layerName, float actScale, Vector3 localPosOffset, Action onComplete)
        {
            BaseEntity.GetObject(entityIndex).MountSpine(index, skinIndexArray, layerName, actScale, localPosOffset, onComplete);
        }

        /// <summary>
        /// Takes no arguments beyond the index.
        /// </summary>
        public static void BaseEntity_UnMountSpine(int entityIndex)
        {
            BaseEntity.GetObject(entityIndex).UnMountSpine();
        }

        public static void BaseEntity_SetSpineActive(int entityIndex, bool active)
        {
            BaseEntity.GetObject(entityIndex).SetSpineActive(active);
        }

        public static float BaseEntity_GetSpineScale(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineScale();
        }

        /// <summary>
        /// Both HUD offset getters return Vector3 copies.
        /// </summary>
        public static Vector3 BaseEntity_GetSpineHudOffset(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineHudOffset();
        }

        public static Vector3 BaseEntity_GetSpineBottomHudOffset(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineBottomHudOffset();
        }

        public static bool BaseEntity_GetSpineFlipX(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineFlipX();
        }

        public static void BaseEntity_SetSpineShaderType(int entityIndex, int type)
        {
            BaseEntity.GetObject(entityIndex).SetSpineShaderType(type);
        }

        public static void BaseEntity_SetSpineUpdateMode(int entityIndex, int mode)
        {
            BaseEntity.GetObject(entityIndex).SetSpineUpdateMode(mode);
        }

        /// <summary>
        /// These two overloads follow the same localPos, then worldPos order as PlayEffect, and
        /// return the int from PlaySpineEffect unchanged.
        /// </summary>
        public static int BaseEntity_PlaySpineEffect(int entityIndex, int effectTypeIndex, Vector3 localPos, bool useTimeLimit, bool disableBvb)
        {
            return BaseEntity.GetObject(entityIndex).PlaySpineEffect(effectTypeIndex, localPos, useTimeLimit, disableBvb);
        }

        public static int BaseEntity_PlaySpineEffect(int entityIndex, int effectTypeIndex, Vector3 localPos, Vector3 worldPos, bool useTimeLimit, bool disableBvb)
        {
            return BaseEntity.GetObject(entityIndex).PlaySpineEffect(effectTypeIndex, localPos, worldPos, useTimeLimit, disableBvb);
        }

        /// <summary>
        /// slotName, displayName and atlasIndex are forwarded as given; whether they exist is not
        /// checked here.
        /// </summary>
        public static void BaseEntity_ChangeSpineSlotDisplay(int entityIndex, string slotName, string displayName, int atlasIndex)
        {
            BaseEntity.GetObject(entityIndex).ChangeSpineSlotDisplay(slotName, displayName, atlasIndex);
        }

        public static void BaseEntity_AddSpineSkeletonSlot(int entityIndex, string slotName, string displayName, int atlasIndex)
        {
            BaseEntity.GetObject(entityIndex).AddSpineSkeletonSlot(slotName, displayName, atlasIndex);
        }

        public static void BaseEntity_ChangeSpineFollowSlotDisplay(int entityIndex, string slotName, string boneName, string attachmentName, int atlasIndex)
        {
            BaseEntity.GetObject(entityIndex).ChangeSpineFollowSlotDisplay(slotName, boneName, attachmentName, atlasIndex);
        }

        /// <summary>
        /// imageResPath is passed as a string and is not resolved here.
        /// </summary>
        public static void BaseEntity_ChangeSpineSlotImage(int entityIndex, string slotName, string imageResPath)
        {
            BaseEntity.GetObject(entityIndex).ChangeSpineSlotImage(slotName, imageResPath);
        }

        /// <summary>
        /// The int returned here is passed back unchanged. RemoveSpineEffectOnActor below takes a
        /// gid as its only argument after the index.
        /// </summary>
        public static int BaseEntity_PlaySpineEffectOnActor(int entityIndex, int effectTypeIndex, string actorName, Vector3 localPos, Vector3 localAngle)
        {
            return BaseEntity.GetObject(entityIndex).PlaySpineEffectOnActor(effectTypeIndex, actorName, localPos, localAngle);
        }

        public static void BaseEntity_RemoveSpineEffectOnActor(int entityIndex, int gid)
        {
            BaseEntity.GetObject(entityIndex).RemoveSpineEffectOnActor(gid);
        }

        /// <summary>
        /// Returns a live Transform reference, as GetSpineTransform does.
        /// </summary>
        public static Transform BaseEntity_GetSpineSlotTransform(int entityIndex, string slotName)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineSlotTransform(slotName);
        }

        /// <summary>
        /// The origin and both distances are forwarded. Any culling result stays inside the entity,
        /// since this wrapper returns nothing.
        /// </summary>
        public static void BaseEntity_CheckSpineCulling(int entityIndex, Vector3 origin, float distX, float distY)
        {
            BaseEntity.GetObject(entityIndex).CheckSpineCulling(origin, distX, distY);
        }

        public static void BaseEntity_SetSpineAnimation(int entityIndex, bool running)
        {
            BaseEntity.GetObject(entityIndex).SetSpineAnimation(running);
        }

        public static void BaseEntity_SetSpineGray(int entityIndex, bool gray)
        {
            BaseEntity.GetObject(entityIndex).SetSpineGray(gray);
        }

        public static void BaseEntity_EnableSpineRayHit(int entityIndex, bool enable)
        {
            BaseEntity.GetObject(entityIndex).EnableSpineRayHit(enable);
        }

        public static void BaseEntity_SetSpineFreezeAnimation(int entityIndex, bool freeze)
        {
            BaseEntity.GetObject(entityIndex).SetSpineFreezeAnimation(freeze);
        }

        /// <summary>
        /// The string array is passed as the same instance, together with the first and last local
        /// orders.
        /// </summary>
        public static void BaseEntity_SetMountSeparatorSlotNames(int entityIndex, string[] slotNameArray, int firstLocalOrder, int lastLocalOrder)
        {
            BaseEntity.GetObject(entityIndex).SetMountSeparatorSlotNames(slotNameArray, firstLocalOrder, lastLocalOrder);
        }

        public static void BaseEntity_SetSpineLocalRotation(int entityIndex, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetSpineLocalRotation(rotation);
        }

        public static Vector3 BaseEntity_GetSpineLocalPosition(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpineLocalPosition();
        }

        public static void BaseEntity_SetSpineLocalPosition(int entityIndex, Vector3 pos)
        {
            BaseEntity.GetObject(entityIndex).SetSpineLocalPosition(pos);
        }

        /// <summary>
        /// The overload below adds hitEffectName between actionName and immediately.
        /// </summary>
        public static void BaseEntity_SetSpriteRenderer(int entityIndex, string actionName, bool immediately)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteRenderer(actionName, immediately);
        }

        public static void BaseEntity_SetSpriteRenderer(int entityIndex, string actionName, string hitEffectName, bool immediately)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteRenderer(actionName, hitEffectName, immediately);
        }

        public static void BaseEntity_SetSpriteRendererLocalRotation(int entityIndex, Vector3 rotation)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteRendererLocalRotation(rotation);
        }

        public static bool BaseEntity_GetSpriteRendererFlipX(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpriteRendererFlipX();
        }

        public static void BaseEntity_SetSpriteRendererFlipX(int entityIndex, bool flipX)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteRendererFlipX(flipX);
        }

        public static void BaseEntity_SetSpriteRendererScale(int entityIndex, float scale)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteRendererScale(scale);
        }

        public static void BaseEntity_SetSpriteSortingGroup(int entityIndex, string layerName, int order)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteSortingGroup(layerName, order);
        }

        public static void BaseEntity_SetSpriteSortingLayer(int entityIndex, string layerName)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteSortingLayer(layerName);
        }

        public static void BaseEntity_SetSpriteSortingOrder(int entityIndex, int order)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteSortingOrder(order);
        }

        public static void BaseEntity_SetSpriteActive(int entityIndex, bool val)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteActive(val);
        }

        public static void BaseEntity_SetSpriteLocalPosition(int entityIndex, Vector3 localPos)
        {
            BaseEntity.GetObject(entityIndex).SetSpriteLocalPosition(localPos);
        }

        public static Vector3 BaseEntity_GetSpriteLocalPosition(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpriteLocalPosition();
        }

        /// <summary>
        /// Returns a live Transform, like the spine transform getter.
        /// </summary>
        public static Transform BaseEntity_GetSpriteTransform(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GetSpriteTransform();
        }

        /// <summary>
        /// The UnityAction is passed through unchanged, and the wrapper keeps no reference to it.
        /// </summary>
        public static void BaseEntity_SetChildSpriteRendererAnimationStringID(int entityIndex, string name, bool loop, UnityAction action)
        {
            BaseEntity.GetObject(entityIndex).SetChildSpriteRendererAnimationStringID(name, loop, action);
        }

        public static void BaseEntity_SetChildSpriteRendererAnimationStatus(int entityIndex, int status)
        {
            BaseEntity.GetObject(entityIndex).SetChildSpriteRendererAnimationStatus(status);
        }

        public static void BaseEntity_SetChildSpriteRendererAnimationID(int entityIndex, int id, bool loop)
        {
            BaseEntity.GetObject(entityIndex).SetChildSpriteRendererAnimationID(id, loop);
        }

        public static void BaseEntity_SetChildSpriteRendererAnimationCurrentFrame(int entityIndex, int index)
        {
            BaseEntity.GetObject(entityIndex).SetChildSpriteRendererAnimationCurrentFrame(index);
        }

        public static void BaseEntity_SetChildSpriteRendererAnimationEffect(int entityIndex, int effectid)
        {
            BaseEntity.GetObject(entityIndex).SetChildSpriteRendererAnimationEffect(effectid);
        }

        /// <summary>
        /// The property wrappers from here on read one BaseEntity property each, with no
        /// conversion.
        /// </summary>
        public static int BaseEntity_GUID(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).GUID;
        }

        /// <summary>
        /// After assigning, the value is read back through the getter instead of returning value.
        /// The result is whatever the property reports once its setter has run. For example, if the
        /// setter stored 7 when given 5, the script would get 7.
        /// </summary>
        public static int BaseEntity_GUID_set(int entityIndex, int value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.GUID = value;
            return entity.GUID;
        }

        public static Transform BaseEntity_ThisTransform(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).ThisTransform;
        }

        /// <summary>
        /// The Transform is assigned as a reference. The one returned is the reference the property
        /// reports afterwards.
        /// </summary>
        public static Transform BaseEntity_ThisTransform_set(int entityIndex, Transform value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.ThisTransform = value;
            return entity.ThisTransform;
        }

        public static int BaseEntity_EntityType(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).EntityType;
        }

        public static int BaseEntity_EntityType_set(int entityIndex, int value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.EntityType = value;
            return entity.EntityType;
        }

        public static bool BaseEntity_IsAwake(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).IsAwake;
        }

        /// <summary>
        /// The entity is looked up once and kept in a local, so the assignment and the read-back
        /// both act on the same object.
        /// </summary>
        public static bool BaseEntity_IsAwake_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.IsAwake = value;
            return entity.IsAwake;
        }

        public static bool BaseEntity_CanMove(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).CanMove;
        }

        public static bool BaseEntity_CanMove_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.CanMove = value;
            return entity.CanMove;
        }

        public static bool BaseEntity_IsPauseTime(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).IsPauseTime;
        }

        public static bool BaseEntity_IsPauseTime_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.IsPauseTime = value;
            return entity.IsPauseTime;
        }

        public static bool BaseEntity_IsMoving(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).IsMoving;
        }

        public static bool BaseEntity_IsMoving_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.IsMoving = value;
            return entity.IsMoving;
        }

        public static bool BaseEntity_IsPause(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).IsPause;
        }

        /// <summary>
        /// Assigns IsPause directly. Neither PauseSelf nor SetPause is called along the way.
        /// </summary>
        public static bool BaseEntity_IsPause_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.IsPause = value;
            return entity.IsPause;
        }

        public static bool BaseEntity_Visable(int entityIndex)
        {
            return BaseEntity.GetObject(entityIndex).Visable;
        }

        /// <summary>
        /// Visable is the property name exactly as BaseEntity spells it, so the wrapper name keeps
        /// that spelling.
        /// </summary>
        public static bool BaseEntity_Visable_set(int entityIndex, bool value)
        {
            BaseEntity entity = BaseEntity.GetObject(entityIndex);
            entity.Visable = value;
            return entity.Visable;
        }
    }
}
