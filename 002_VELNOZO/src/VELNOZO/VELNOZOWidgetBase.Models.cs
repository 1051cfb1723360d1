/*
 * Exposes operations on a widget's children by integer child index, so a caller can drive clone
 * lists, sprite animations, gray states, quality frames, guide masks, Spine model displays, scene
 * entities, colliders, world-following UI and Spine parts without holding component references.
 * Most methods resolve the child through GetChildTransform, fetch one component type from it, and
 * pass the arguments on unchanged. A few also pick a sprite or animation name through GUIConfig,
 * fill in fixed arguments or reorder them. No state is kept in this part of the class; any state
 * lives in the fetched components. Most methods use the fetched component without a null check, so
 * the indexed child must carry the expected component.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Rendering;
using UnityEngine.Events;
using Framework;
using UnityEngine.EventSystems;
using Common;
using Lua;
using Newtonsoft.Json.Linq;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        public VELNOZOWidgetBase GetChildWidgetBase(int index)
        {
            // Returns null when the child carries no VELNOZOWidgetBase; GetChildTransform is
            // dereferenced directly, so the index must resolve to a child or this throws.
            return GetChildTransform(index).GetComponent<VELNOZOWidgetBase>();
        }

        /// <summary>
        /// Looks on this widget's own GameObject rather than on a child. GetComponent returns the
        /// first VELNOZOWidgetBase found there, which may be this instance or another one on the
        /// same object.
        /// </summary>
        public VELNOZOWidgetBase GetChildSelfWidgetBase()
        {
            return GetComponent<VELNOZOWidgetBase>();
        }

        /// <summary>
        /// A null obj returns null instead of throwing. Unity's overloaded != also treats a
        /// destroyed GameObject as null. A live object without the component returns null as well,
        /// so callers can't tell the two cases apart.
        /// </summary>
        public VELNOZOWidgetBase GetObjectWidgetBase(GameObject obj)
        {
            if (obj != null)
            {
                return obj.GetComponent<VELNOZOWidgetBase>();
            }
            return null;
        }

        #region VELNOZOChildCloneControl

        /// <summary>
        /// Resolves the UIChildCloneControl on the child at controlIndex and hands all five arrays
        /// to CreatChild unchanged. How their lengths and positions pair up is decided there, not
        /// here.
        /// </summary>
        public void SetCreatChildClonePrefab(int controlIndex, int[] indexs, int[] parentIndexs, int[] xs, int[] ys, string[] names)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            control.CreatChild(indexs, parentIndexs, xs, ys, names);
        }

        /// <summary>
        /// Same as SetCreatChildClonePrefab but without xs and ys, so it calls the CreatChild
        /// overload that takes no coordinates.
        /// </summary>
        public void SetCreatChildClonePrefabEx(int controlIndex, int[] indexs, int[] parentIndexs, string[] names)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            control.CreatChild(indexs, parentIndexs, names);
        }

        /// <summary>
        /// Ease is DOTween's easing enum and is passed straight to StartPositionTween with the
        /// duration.
        /// </summary>
        public void StartChildClonePrefabTween(int controlIndex, float duration, Ease ease)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            control.StartPositionTween(duration, ease);
        }

        /// <summary>
        /// Releases the clone the control stores under key. The string must match what the control
        /// uses, since no lookup or check happens here.
        /// </summary>
        public void ReleaseChildClonePrefab(int controlIndex, string key)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            control.Release(key);
        }

        /// <summary>
        /// Returns whatever GetChildWidget gives for cloneIndex. This method adds no range check of
        /// its own.
        /// </summary>
        public VELNOZOWidgetBase GetChildCloneWidget(int controlIndex, int cloneIndex)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            return control.GetChildWidget(cloneIndex);
        }

        /// <summary>
        /// Key-based twin of GetChildCloneWidget. The result comes straight from
        /// GetChildWidgetByKey.
        /// </summary>
        public VELNOZOWidgetBase GetChildCloneWidgetByKey(int controlIndex, string key)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            return control.GetChildWidgetByKey(key);
        }
        /// <summary>
        /// Returns the clone's world-space position, because transform.position is in world space,
        /// not local to the control. When the key gives no widget, or its GameObject is destroyed,
        /// which Unity's != treats as null, the result is Vector3.zero. That can't be told apart
        /// from a clone that really sits at the world origin.
        /// </summary>
        public Vector3 GetChildClonePositionByKey(int controlIndex, string key)
        {
            var control = GetChildTransform(controlIndex).GetComponent<UIChildCloneControl>();
            var widget = control.GetChildWidgetByKey(key);
            if (widget != null && widget.gameObject != null)
                return widget.gameObject.transform.position;

            return Vector3.zero;
        }

        #endregion

        #region SlotItemPannel

        /// <summary>
        /// Returns null when the child has no VELNOZOSlotItemPannel. The child transform itself is
        /// dereferenced without a check.
        /// </summary>
        public VELNOZOSlotItemPannel GetChildSlotItemPannel(int index)
        {
            return GetChildTransform(index).GetComponent<VELNOZOSlotItemPannel>();
        }
        #endregion
        #region SpriteAnimation
        /// <summary>
        /// A negative quality hides the player through DisableVisible. Zero or more maps the
        /// quality to an animation name via GUIConfig.GetQualitySpriteAnimation and loads it. For
        /// example, -1 hides the effect, while 2 loads whatever name GUIConfig gives for 2.
        /// </summary>
        public void SetChildQualityEffect(int index, int quality)
        {
            SpriteAnimationPlayer player = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            if (quality < 0)
            {
                player.DisableVisible();
            }
            else
            {
                string espriteName = GUIConfig.GetQualitySpriteAnimation(quality);
                player.Load(espriteName);
            }
        }

        /// <summary>
        /// The frame number goes to SetCurrentFrame as given. Any clamping to the animation's frame
        /// count is the player's job.
        /// </summary>
        public void SetChildAnimationCurrentFrame(int index, int frame)
        {
            var player = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            player.SetCurrentFrame(frame);
        }

        /// <summary>
        /// IsSetNative and the completion callback are assigned before Load, so the load runs with
        /// these settings. ac defaults to null and is passed to SetSpriteAniCompleteCallback as is.
        /// </summary>
        public void SetChildAnimationStringID(int index, string animationstring, bool isSetNative = true, UnityAction ac = null)
        {
            var player = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            player.IsSetNative = isSetNative;
            player.SetSpriteAniCompleteCallback(ac);
            player.Load(animationstring);
        }

        /// <summary>
        /// Status codes are 1 play, 2 stop, 3 restart and 4 rewind. Any other value falls through
        /// the switch and does nothing, so 0 or 5 is silently ignored.
        /// </summary>
        public void SetChildAnimationStatus(int index, int status)
        {
            var player = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            switch (status)
            {
                case 1:
                    player.Play();
                    break;
                case 2:
                    player.Stop();
                    break;
                case 3:
                    player.Restart();
                    break;
                case 4:
                    player.Rewind();
                    break;
            }
        }

        /// <summary>
        /// When CheckWantToLoad accepts the id, the id is stored with SetAnimationId first and then
        /// loaded by its decimal string, so 1203 loads "1203". Otherwise the current animation is
        /// replayed through ReplayAnimation without a reload. IsSetNative is set in both cases.
        /// </summary>
        public void SetChildAnimationID(int index, int animationID, bool isSetNative = true)
        {
            var player = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            player.IsSetNative = isSetNative;
            if (player.CheckWantToLoad(animationID))
            {
                string animationstring = animationID.ToString();
                player.SetAnimationId(animationID);
                player.Load(animationstring);
            }
            else
            {
                player.ReplayAnimation();
            }

        }

        /// <summary>
        /// Same branching as SetChildQualityEffect, but on a SpriteRenderAnimationPlayer. A
        /// negative quality hides it, and any other value loads GUIConfig's quality animation name.
        /// </summary>
        [APILevel(110, "zhouwen SetChildSpriteRendererAnimationEffect", null)]
        public void SetChildSpriteRendererAnimationEffect(int index, int quality)
        {
            SpriteRenderAnimationPlayer player = GetChildTransform(index).GetComponent<SpriteRenderAnimationPlayer>();
            if (quality < 0)
            {
                player.DisableVisible();
            }
            else
            {
                string espriteName = GUIConfig.GetQualitySpriteAnimation(quality);
                player.Load(espriteName);
            }
        }

        /// <summary>
        /// SpriteRenderAnimationPlayer counterpart of SetChildAnimationCurrentFrame. The frame is
        /// forwarded untouched.
        /// </summary>
        [APILevel(110, "zhouwen SetChildSpriteRendererAnimationCurrentFrame", null)]
        public void SetChildSpriteRendererAnimationCurrentFrame(int index, int frame)
        {
            var player = GetChildTransform(index).GetComponent<SpriteRenderAnimationPlayer>();
            player.SetCurrentFrame(frame);
        }

        /// <summary>
        /// As with the SpriteAnimationPlayer version, IsSetNative and the callback are set before
        /// Load so the load uses them.
        /// </summary>
        [APILevel(110, "zhouwen SetChildSpriteRendererAnimationStringID", null)]
        public void SetChildSpriteRendererAnimationStringID(int index, string animationstring, bool isSetNative = true, UnityAction ac = null)
        {
            var player = GetChildTransform(index).GetComponent<SpriteRenderAnimationPlayer>();
            player.IsSetNative = isSetNative;
            player.SetSpriteAniCompleteCallback(ac);
            player.Load(animationstring);
        }

        /// <summary>
        /// Same status codes as SetChildAnimationStatus: 1 play, 2 stop, 3 restart, 4 rewind. Any
        /// other value is a no-op.
        /// </summary>
        [APILevel(110, "zhouwen SetChildSpriteRendererAnimationStatus", null)]
        public void SetChildSpriteRendererAnimationStatus(int index, int status)
        {
            var player = GetChildTransform(index).GetComponent<SpriteRenderAnimationPlayer>();
            switch (status)
            {
                case 1:
                    player.Play();
                    break;
                case 2:
                    player.Stop();
                    break;
                case 3:
                    player.Restart();
                    break;
                case 4:
                    player.Rewind();
                    break;
            }
        }

        /// <summary>
        /// Mirrors SetChildAnimationID. The id is stored and loaded by its decimal string only when
        /// CheckWantToLoad accepts it. Otherwise the running animation is replayed.
        /// </summary>
        [APILevel(110, "zhouwen SetChildSpriteRendererAnimationID", null)]
        public void SetChildSpriteRendererAnimationID(int index, int animationID, bool isSetNative = true)
        {
            var player = GetChildTransform(index).GetComponent<SpriteRenderAnimationPlayer>();
            player.IsSetNative = isSetNative;
            if (player.CheckWantToLoad(animationID))
            {
                string animationstring = animationID.ToString();
                player.SetAnimationId(animationID);
                player.Load(animationstring);
            }
            else
            {
                player.ReplayAnimation();
            }

        }

        #endregion

        #region Image&Icon

        /// <summary>
        /// Uses UISetGray, while the next two methods use ImageEx and VELNOZOGraphicGray; the child
        /// must carry the matching component.
        /// </summary>
        public void SetChildUIGray(int index, bool bGray)
        {
            var comp = GetChildTransform(index).GetComponent<UISetGray>();
            comp.SetGray(bGray);
        }

        public void SetChildImageExGray(int index, bool flag)
        {
            // The child must carry an ImageEx. A plain Image child makes this a null dereference.
            var img = GetChildTransform(index).GetComponent<ImageEx>();
            img.SetGray(flag);
        }

        /// <summary>
        /// With withChildren set, every VELNOZOGraphicGray under the child is toggled, including the
        /// child's own. includeInactive decides whether inactive ones are reached. An empty result
        /// does nothing.
        /// </summary>
        public void SetChildGraphicGray(int index, bool flag, bool withChildren = false, bool includeInactive = false)
        {
            Transform widgTrans = GetChildTransform(index);
            if (withChildren == true)
            {
                var comps = widgTrans.GetComponentsInChildren<VELNOZOGraphicGray>(includeInactive);
                foreach (var comp in comps)
                {
                    comp.SetGray(flag);
                }
            }
            else
            {
                // Without withChildren, only the child's own VELNOZOGraphicGray is used and it
                // must exist. By contrast, the GetComponentsInChildren branch just loops zero
                // times when nothing is found.
                var comp = widgTrans.GetComponent<VELNOZOGraphicGray>();
                comp.SetGray(flag);
            }
        }

        public void SetIconNative(int index, bool native)
        {
            // SetNativeSize resizes the RectTransform to the pixel size of the sprite the Image
            // currently shows. Passing false does nothing, so it doesn't undo an earlier native
            // resize.
            var iconimg = GetChildTransform(index).GetComponent<Image>();
            if (native)
            {
                iconimg.SetNativeSize();
            }
        }
        public void SetChildQulaity(int index, int quality)
        {
            // Always uses page 0 of GUIConfig.GetQualitySprite, so SetChildQulaity(3, 2) behaves
            // like SetChildQulaityEx(3, 0, 2).
            Image img = GetChildTransform(index).GetComponent<Image>();
            if (img != null)
            {
                Sprite sp = GUIConfig.GetQualitySprite(0, quality);
                // overrideSprite takes precedence over the Image's own sprite field and leaves
                // that field as it was. The Image is enabled and its GameObject activated in case
                // an earlier call or the prefab had hidden them.
                img.overrideSprite = sp;
                img.enabled = true;
                img.gameObject.SetActive(true);
            }
            else
            {
                // When the child has no Image, the child is hidden instead of throwing.
                GetChildTransform(index).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same as SetChildQulaity, but the caller picks the sprite page passed to
        /// GUIConfig.GetQualitySprite.
        /// </summary>
        public void SetChildQulaityEx(int index, int page, int quality)
        {
            Image img = GetChildTransform(index).GetComponent<Image>();
            if (img != null)
            {
                Sprite sp = GUIConfig.GetQualitySprite(page, quality);
                img.overrideSprite = sp;
                img.enabled = true;
                img.gameObject.SetActive(true);
            }
            else
            {
                GetChildTransform(index).gameObject.SetActive(false);
            }
        }
        #endregion


        #region Guide
        public void SetChildNewbieMarkerTarget(int index, string cmpid, Transform showCamera, Transform targetCamera)
        {
            // 获取当前节点组件
            NewBieMarker marker = GetChildTransform(index).GetComponent<NewBieMarker>();
            // 设置目标节点
            SharedSingletonBehaviour<NewBieManager>.Instance?.SetMarkTarget(cmpid, marker, showCamera, targetCamera);
        }

        /// <summary>
        /// Both indices go through GetChildTransform. The mask comes from the child at index, and
        /// the target RectTransform from the child at targetIndex, which is null for a child that
        /// is a plain Transform rather than a UI element. The four edge values are forwarded
        /// unchanged to SetTartget.
        /// </summary>
        public void SetGuideMaskTarget(int index, int targetIndex, float left, float top, float right, float bottom)
        {
            var mask = GetChildTransform(index).GetComponent<NewBieGuideMask>();
            var target = GetChildTransform(targetIndex).gameObject.GetComponent<RectTransform>();
            mask.SetTartget(target, left, top, right, bottom);
        }
        /// <summary>
        /// Takes the target RectTransform directly, so the target can be outside this widget's
        /// indexed children.
        /// </summary>
        public void SetGuideMaskTargetX(int index, RectTransform target, float left, float top, float right, float bottom)
        {
            var mask = GetChildTransform(index).GetComponent<NewBieGuideMask>();
            mask.SetTartget(target, left, top, right, bottom);
        }

        /// <summary>
        /// delay and duration go to MaskDotweenStartX. StopGuideMask is the matching call that ends
        /// it through MaskDotweenEnd.
        /// </summary>
        public void StartGuideMask(int index, float delay, float duration)
        {
            var mask = GetChildTransform(index).GetComponent<NewBieGuideMask>();
            mask.MaskDotweenStartX(delay, duration);
        }
        public void StopGuideMask(int index)
        {
            var mask = GetChildTransform(index).GetComponent<NewBieGuideMask>();
            mask.MaskDotweenEnd();
        }
        #endregion

        #region UIModelShow

        /// <summary>
        /// All arguments go to UIModelShow.SetTarget in the same order. The defaults are stopAnim
        /// false, softMask false, fadeIn 0.6 and action null.
        /// </summary>
        public void SetChildUIModelShowTarget(int index, int modelID, float size, int[] componnets, int animationID, bool stopAnim = false, bool softMask = false, float fadeIn = 0.6f, Action action = null)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetTarget(modelID, size, componnets, animationID, stopAnim, softMask, fadeIn, action);
        }

        /// <summary>
        /// Passes a fixed -1 as the last SetAnimationState argument, so callers of this method
        /// can't choose it. SetChildModelAnimationStateWithProgress exposes its own leave-state and
        /// loop arguments.
        /// </summary>
        public void SetChildModelAnimationState(int index, int animationID, float speed = 1.0f, UnityAction<int> action = null)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetAnimationState(animationID, speed, action, -1);
        }
        /// <summary>
        /// The defaults iState -1 and progress 0.0 are forwarded to StopAnimationState as given.
        /// </summary>
        public void SetChildModelAnimationStop(int index, int iState = -1, float progress = 0.0f)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.StopAnimationState(iState, progress);
        }

        /// <summary>
        /// The X and Y offsets go to SetTargetOffset as two floats. No Z component is involved.
        /// </summary>
        public void SetChildUIModelShowTargetOffset(int index, float offsetX, float offsetY)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetTargetOffset(offsetX, offsetY);
        }
        /// <summary>
        /// A single uniform scale value for SetTargetScale.
        /// </summary>
        public void SetChildUIModelShowScale(int index, float scale)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetTargetScale(scale);
        }
        /// <summary>
        /// SetTargetFlipX and SetChildUIModelShowFlipY below each toggle one axis, so flipping both
        /// takes two calls.
        /// </summary>
        public void SetChildUIModelShowFlipX(int index, bool flip)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetTargetFlipX(flip);
        }

        [APILevel(17, "2023.10.18 陈立新 添加上下翻转接口")]
        public void SetChildUIModelShowFlipY(int index, bool flip)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetTargetFlipY(flip);
        }

        /// <summary>
        /// Sets the color immediately. SetChildUIModelShowFadeToColor is the timed alternative.
        /// </summary>
        public void SetChildUIModelShowColor(int index, Color color)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetColor(color);
        }

        [APILevel(9, "20230603 志远 添加设置spine变灰的接口")]
        public void SetChildUIModelGray(int index, bool gray)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetGray(gray);
        }

        /// <summary>
        /// dst, duration, delay and callback are forwarded in that order to FadeToColor.
        /// </summary>
        public void SetChildUIModelShowFadeToColor(int index, Color dst, float duration, float delay, Action callback)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.FadeToColor(dst, duration, delay, callback);
        }
        /// <summary>
        /// Selects a display by integer index within the named slot through SetSlotDisplayIndex.
        /// </summary>
        public void SetChildUIModelShowSlotDisplayIndex(int index, string slotName, int displayIndex)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetSlotDisplayIndex(slotName, displayIndex);
        }

        /// <summary>
        /// Selects an attachment by name for the named slot through SetSlotAttachment.
        /// </summary>
        public void SetChildUIModelShowSlotAttachment(int index, string slotName, string name)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetSlotAttachment(slotName, name);
        }

        /// <summary>
        /// The integer id and slot name go to LoadSlot unchanged.
        /// </summary>
        public void SetChildLoadSlot(int index, string slotName, int id)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.LoadSlot(slotName, id);
        }

        /// <summary>
        /// Forwards both slot names and the id to ChangeSlotDisplay in the same order.
        /// </summary>
        public void SetChildChangeSlotDisplay(int index, string targetSlotName, string slotName, int id)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.ChangeSlotDisplay(targetSlotName, slotName, id);
        }


        /// <summary>
        /// Calls RemoveTarget on the child's UIModelShow. Nothing else is cleared here.
        /// </summary>
        public void SetChildUIModelRemoveTarget(int index)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.RemoveTarget();
        }

        /// <summary>
        /// The speed value goes straight to SetAnimationSpeed.
        /// </summary>
        public void SetChildUIModelAnimationSpeed(int index, float speed)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetAnimationSpeed(speed);
        }

        /// <summary>
        /// The three slot names and the id are passed in the same order. The callee's name keeps
        /// its own spelling.
        /// </summary>
        [APILevel(3, "20230323-zhiyuan")]
        public void SetChildChangeFollowActorSlotDisplay(int index, string followSlotName, string subSlotName, string slotName, int id)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.ChangeFolllowActorSlotDisplay(followSlotName, subSlotName, slotName, id);
        }

        /// <summary>
        /// Slot name, attachment name and id are forwarded to AddSkeletonSlot.
        /// </summary>
        [APILevel(3, "20230323-zhiyuan")]
        public void SetChildAddSkeletonSlot(int index, string slotName, string attachmentName, int id)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.AddSkeletonSlot(slotName, attachmentName, id);
        }

        /// <summary>
        /// All six mount arguments, including the completion callback, are forwarded to Mount in
        /// the same order.
        /// </summary>
        [APILevel(4, "20230419-tangyue")]
        public void SetChildUIModelMount(int index, int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, Action onMountFinish)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.Mount(mountBodyID, mountSlots, mountHP, scale, offset, onMountFinish);
        }

        /// <summary>
        /// Calls UnMount with no arguments.
        /// </summary>
        [APILevel(4, "20230419-tangyue")]
        public void SetChildUIModelUnMount(int index)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.UnMount();
        }

        /// <summary>
        /// Turns renderer-size updating on or off through EnableUpdateRendererSize.
        /// </summary>
        [APILevel(11, "20230613-许志远 SpineUI 的Renderer组件 需要刷新Size, 避免可视范围还在视野范围内，被Mask剔除")]
        public void SetChildUIModelUpdateRendererSize(int index, bool enable)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.EnableUpdateRendererSize(enable);
        }

        /// <summary>
        /// Always passes false as the third InitUISpinePara argument. The Ex variant below differs
        /// only in letting the caller supply TintBlack there.
        /// </summary>
        [APILevel(15, "20230828,设置UISpine创建前参数，需要在创建前调用，默认开启")]
        public void SetChildUIModelEnableInitUISpinePara(int index, bool canvasGroupCompatible, bool PMAVertexColor)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.InitUISpinePara(canvasGroupCompatible, PMAVertexColor, false);
        }

        /// <summary>
        /// Fixes the last two SetMountSeparaterSlotName arguments at 1 and -1. Only the slot name
        /// is chosen by the caller.
        /// </summary>
        [APILevel(16, "20230907,设置坐骑前后拆分")]
        public void SetChildUIModelMountSeparatorSlot(int index, string sSlotName)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetMountSeparaterSlotName(sSlotName, 1, -1);
        }

        /// <summary>
        /// Same as SetChildUIModelEnableInitUISpinePara, with TintBlack forwarded instead of a
        /// fixed false.
        /// </summary>
        [APILevel(18, "20230828,设置UISpine创建前参数，需要在创建前调用，默认开启")]
        public void SetChildUIModelEnableInitUISpineParaEx(int index, bool canvasGroupCompatible, bool PMAVertexColor, bool TintBlack)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.InitUISpinePara(canvasGroupCompatible, PMAVertexColor, TintBlack);
        }


        /// <summary>
        /// The call reorders arguments: action moves ahead of iLeaveStateID and loopMode, unlike
        /// the parameter list. Keep that mapping when adding parameters. The defaults are speed
        /// 1.0, iLeaveStateID -1 and loopMode -1.
        /// </summary>
        [APILevel(40, "20240119 志远 Spine添加从指定动画的指定进度开始播放的接口")]
        public void SetChildModelAnimationStateWithProgress(int index, int animationID, float progress, float speed = 1.0f, int iLeaveStateID = -1, int loopMode = -1, UnityAction<int> action = null)
        {
            var modelShow = GetChildTransform(index).GetComponent<UIModelShow>();
            modelShow.SetAnimationStateWithProgress(animationID, progress, speed, action, iLeaveStateID, loopMode);
        }
        #endregion

        #region VELNOZOSceneEntity


        /// <summary>
        /// Forwards everything to CreateModel. The defaults are sortOrder 1, scale 0.4, no callback
        /// and small false.
        /// </summary>
        [APILevel(130, "20240823,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityCreateModel(int index, int bodyID, int[] slots, string sortingLayer, int sortOrder = 1, float scale = 0.4F, Action onLoadFinish = null, bool small = false)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.CreateModel(bodyID, slots, sortingLayer, sortOrder, scale, onLoadFinish, small);
        }
        /// <summary>
        /// Unlike SetChildSceneEntityCreateModel, the load callback here receives an int.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityCreateObject(int index, int objID, int sortOrder = 1, Action<int> onLoadFinish = null)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.CreateObject(objID, sortOrder, onLoadFinish);
        }

        /// <summary>
        /// boxParams and layer, default 0, go to AddModelBoxCollider. The size comes from the
        /// entity itself, not from this call.
        /// </summary>
        [APILevel(130, "20240823,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityAddModelBoxCollider(int index, int[] boxParams, int layer = 0)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.AddModelBoxCollider(boxParams, layer);
        }
        /// <summary>
        /// Explicit size and offset variant of the model collider call. The same boxParams and
        /// layer are forwarded.
        /// </summary>
        [APILevel(130, "20240823,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityAddBoxCollider(int index, Vector2 size, Vector2 offset, int[] boxParams, int layer = 0)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.AddBoxCollider(size, offset, boxParams, layer);
        }

        /// <summary>
        /// Calls RemoveModel. Colliders or effects added earlier are whatever that method leaves.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityRemoveModel(int index)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.RemoveModel();
        }
        /// <summary>
        /// Calls SetVisible with the given flag.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetVisible(int index, bool visible)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetVisible(visible);
        }
        /// <summary>
        /// Forwards the order value to SetOrder.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetOrder(int index, int order)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetOrder(order);
        }

        /// <summary>
        /// renderQueue and zTest are forwarded as plain ints to SetShaderRenderQueue.
        /// </summary>
        [APILevel(352, "20241031,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetShaderRenderQueue(int index, int renderQueue, int zTest)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetShaderRenderQueue(renderQueue, zTest);
        }

        /// <summary>
        /// speed defaults to 1.0 and the callback receives an int. Both go to PlayAnimation.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityPlayAnimation(int index, int nStateID, float speed = 1.0f, UnityAction<int> callback = null)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.PlayAnimation(nStateID, speed, callback);
        }
        /// <summary>
        /// The defaults nStateID -1 and progress 0.0 are forwarded to FreezeAnimation unchanged.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityFreezeAnimation(int index, int nStateID = -1, float progress = 0.0f)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.FreezeAnimation(nStateID, progress);
        }
        /// <summary>
        /// Flips the X axis only. SetChildSceneEntityFlipXY sets both axes in one call.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityFlipX(int index, bool isFlip)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.FlipX(isFlip);
        }
        /// <summary>
        /// Flips the Y axis only, through FlipY.
        /// </summary>
        [APILevel(240, "20241031,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityFlipY(int index, bool isFlip)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.FlipY(isFlip);
        }
        /// <summary>
        /// Sets both flip flags in a single FlipXY call instead of two separate ones.
        /// </summary>
        [APILevel(240, "20241031,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityFlipXY(int index, bool isFlipX, bool isFlipY)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.FlipXY(isFlipX, isFlipY);
        }

        /// <summary>
        /// The handle and rotation go to RotationEffect unchanged.
        /// </summary>
        [APILevel(260, "20241113,添加CSGUISceneEntity特效旋转")]
        public void SetChildSceneEntitySetEffectRotation(int index, int handle, Vector3 rotation)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.RotationEffect(handle, rotation);
        }

        /// <summary>
        /// Rotates the whole entity through SetRotation.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetRotation(int index, Vector3 rotation)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetRotation(rotation);
        }
        /// <summary>
        /// The int from PlayEffect is handed back unchanged. attach defaults to true.
        /// </summary>
        [APILevel(190, "20240628,添加CSGUISceneEntity控件")]
        public int SetChildSceneEntityPlayEffect(int index, int effectID, Vector3 offset, Vector3 scale, bool attach = true)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            return sceneEntity.PlayEffect(effectID, offset, scale, attach);
        }
        /// <summary>
        /// Like SetChildSceneEntityPlayEffect, but anchored on a named hang point.
        /// PlayEffectOnActor's int result is returned as is.
        /// </summary>
        [APILevel(190, "20240628,添加CSGUISceneEntity控件")]
        public int SetChildSceneEntityPlayEffectOnActor(int index, int effectID, string hangPoint, Vector3 offset, Vector3 scale)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            return sceneEntity.PlayEffectOnActor(effectID, hangPoint, offset, scale);
        }
        /// <summary>
        /// Forwards the id to StopEffectOnActor.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityStopEffectOnActor(int index, int id)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.StopEffectOnActor(id);
        }
        /// <summary>
        /// Tints the entity over duration through ChangeColor. The callback may be null.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityChangeColor(int index, Color color, float duration, Action callback = null)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.ChangeColor(color, duration, callback);
        }
        /// <summary>
        /// Same argument order as SetChildUIModelMount: id, slots, hang point, scale, offset,
        /// callback.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityMount(int index, int id, int[] slots, string hp, float scale, Vector3 offset, Action callback = null)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.Mount(id, slots, hp, scale, offset, callback);
        }
        /// <summary>
        /// Calls UnMount with no arguments.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityUnMount(int index)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.UnMount();
        }
        /// <summary>
        /// Forwards the position to SetPosition.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetPosition(int index, Vector3 position)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetPosition(position);
        }
        /// <summary>
        /// Despite the Set prefix, this returns the Vector3 that TransformPosition computes from
        /// offset. Nothing is assigned here.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public Vector3 SetChildSceneEntityTransformPosition(int index, Vector3 offset)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            return sceneEntity.TransformPosition(offset);
        }
        /// <summary>
        /// Forwards the offset to SetOffset.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetOffset(int index, Vector3 offset)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetOffset(offset);
        }
        /// <summary>
        /// Toggles the shadow through ShowShadow.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntityShowShadow(int index, bool show)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.ShowShadow(show);
        }
        /// <summary>
        /// Despite the Set prefix, this is a getter. It returns whatever Transform GetSlotTransform
        /// gives for the slot name.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public Transform SetChildSceneEntityGetSlotTransform(int index, string slot)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            return sceneEntity.GetSlotTransform(slot);
        }
        /// <summary>
        /// Forwards the slot name and icon name to SetSlotIcon.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetSlotIcon(int index, string slotName, string iconName)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetSlotIcon(slotName, iconName);
        }
        /// <summary>
        /// A single uniform scale value for SetScale.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetScale(int index, float scale)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetScale(scale);
        }
        /// <summary>
        /// Forwards the freeze flag to SetFreeze.
        /// </summary>
        [APILevel(80, "20240628,添加CSGUISceneEntity控件")]
        public void SetChildSceneEntitySetFreeze(int index, bool freeze)
        {
            var sceneEntity = GetChildTransform(index).GetComponent<VELNOZOSceneEntity>();
            sceneEntity.SetFreeze(freeze);
        }
        #endregion

        #region ColliderBox
        /// <summary>
        /// Unlike the scene-entity collider call, this one also takes a scale, forwarded with size,
        /// offset, boxParams and layer, default 0.
        /// </summary>
        [APILevel(130, "20240826,添加CSGUIBoxCollider控件")]
        public void SetChildBoxColliderAdd(int index, Vector2 size, Vector2 offset, float scale, int[] boxParams, int layer = 0)
        {
            var boxComp = GetChildTransform(index).GetComponent<VELNOZOBoxCollider>();
            boxComp.AddBoxCollider(size, offset, scale, boxParams, layer);
        }

        /// <summary>
        /// Calls RemoveBoxCollider on the child's VELNOZOBoxCollider.
        /// </summary>
        [APILevel(130, "20240826,添加CSGUIBoxCollider控件")]
        public void SetChildBoxColliderRemove(int index)
        {
            var boxComp = GetChildTransform(index).GetComponent<VELNOZOBoxCollider>();
            boxComp.RemoveBoxCollider();

        }
        #endregion

        #region UIFollowWorldTransform
        /// <summary>
        /// Follows a live Transform. SetChildUIFollowWorldTransformInitPos takes a fixed world
        /// position instead. needFollow defaults to false and scaleCfg to null, both passed
        /// through.
        /// </summary>
        [APILevel(110, "20240808,添加CSGUIFollowWorldTransform控件")]
        public void SetChildUIFollowWorldTransformInitObj(int index, Transform followTarget, Vector3[] tagOffset, Vector2[] uiOffset, bool needFollow = false, float[] scaleCfg = null)
        {
            var follow = GetChildTransform(index).GetComponent<VELNOZOFollowWorldTransform>();
            follow.InitObj(followTarget, tagOffset, uiOffset, needFollow, scaleCfg);
        }

        /// <summary>
        /// Same offsets and flags as InitObj, but anchored on a Vector3 position rather than a
        /// Transform.
        /// </summary>
        [APILevel(110, "20240808,添加CSGUIFollowWorldTransform控件")]
        public void SetChildUIFollowWorldTransformInitPos(int index, Vector3 followPos, Vector3[] tagOffset, Vector2[] uiOffset, bool needFollow = false, float[] scaleCfg = null)
        {
            var follow = GetChildTransform(index).GetComponent<VELNOZOFollowWorldTransform>();
            follow.InitPos(followPos, tagOffset, uiOffset, needFollow, scaleCfg);
        }

        /// <summary>
        /// Calls Stop on the child's VELNOZOFollowWorldTransform.
        /// </summary>
        [APILevel(110, "20240808,添加CSGUIFollowWorldTransform控件")]
        public void SetChildUIFollowWorldTransformStop(int index)
        {
            var follow = GetChildTransform(index).GetComponent<VELNOZOFollowWorldTransform>();
            follow.Stop();
        }
        #endregion

        #region Spine
        /// <summary>
        /// The bundle name, skin, initial state, speed and both int callbacks go to SetSpine in the
        /// same order.
        /// </summary>
        public void SetChildSpine(int index, string assetBundleName, string skinName, int stateID, float speed, Action<int> onLoadFinish, Action<int> onAnimationFinis)
        {
            var spineComp = GetChildTransform(index).GetComponent<VELNOZOSpine>();
            spineComp.SetSpine(assetBundleName, skinName, stateID, speed, onLoadFinish, onAnimationFinis);

        }
        /// <summary>
        /// Switches state on an already set-up VELNOZOSpine. The callback receives an int.
        /// </summary>
        public void SetChildSpineAnimation(int index, int stateID, float speed, Action<int> onFinish)
        {
            var spineComp = GetChildTransform(index).GetComponent<VELNOZOSpine>();
            spineComp.SetAnimation(stateID, speed, onFinish);
        }
        /// <summary>
        /// Forwards the skin name to SetSkin.
        /// </summary>
        public void SetChildSpineSkin(int index, string skinName)
        {
            var spineComp = GetChildTransform(index).GetComponent<VELNOZOSpine>();
            spineComp.SetSkin(skinName);
        }
        /// <summary>
        /// Forwards the slot and attachment names to SetSlotAttach.
        /// </summary>
        public void SetChildSpineSlotAttachment(int index, string slotName, string attachName)
        {
            var spineComp = GetChildTransform(index).GetComponent<VELNOZOSpine>();
            spineComp.SetSlotAttach(slotName, attachName);
        }
        /// <summary>
        /// delayTime defaults to 0 and onComplete to null. Both are forwarded with the color and
        /// duration to FadeToColor.
        /// </summary>
        public void SetChildSpineFadeColor(int index, Color col, float duration, float delayTime = 0, Action onComplete = null)
        {
            var spineComp = GetChildTransform(index).GetComponent<VELNOZOSpine>();
            spineComp.FadeToColor(col, duration, delayTime, onComplete);
        }
        #endregion
    }
}
