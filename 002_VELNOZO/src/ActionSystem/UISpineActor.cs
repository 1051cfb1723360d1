/*
 * Drives a Spine skeleton drawn on a Unity UI canvas through SkeletonGraphic components,
 * overriding the SpineActor hooks for creation, skins, colour, gray, flip, follow actors, mounts
 * and slot effects. CreateSpineComponent tears down any old skeleton and builds the main graphic
 * through CreateSkeletonGraphic, which picks materials and mesh settings from the flags set by the
 * Enable* methods, so those flags must be set before the graphic is built. Extra skins become sub
 * graphics kept in m_subSkeletonGraphics, and the colour, gray, clipping and update-mode setters
 * push their value to the main graphic and to each sub graphic. CreateSubSkeleton cuts the main
 * and sub graphics into runs of consecutive slots and orders all pieces under one SepSGRoot
 * container by slot index, so pieces from different atlases interleave in the main skeleton's slot
 * order. Once that container exists, flipping scales the container instead of the skeleton, and
 * RecycleSelf restores the flag defaults for pooled reuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Spine.Unity;
using EntitySystem;
using ActorSystem;
using AssetBundleSystem;
using Spine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using EffectSystem;
using AssetBundleSystem.Loader;
using VELNOZO;
using Common;
using ConfigData;
using SlotMap = System.Collections.Generic.Dictionary<string, Spine.Slot>;
using Object = UnityEngine.Object;
using SkinReq = SpineSurport.SkinReq;

namespace ActionSystem
{
    public class UISpineActor : SpineActor
    {
        /// <summary>
        /// Copied into the mesh generator settings of every graphic that CreateSkeletonGraphic
        /// builds, and pushed to existing graphics by SetUseClipping.
        /// </summary>
        private bool m_useClipping = true;
        /// <summary>
        /// Chooses, in CreateSkeletonGraphic, between the material pair used with canvas groups and
        /// the NoGroup pair; changing it has no effect on graphics that already exist.
        /// </summary>
        private bool m_CanvasGroupCompatible = true;
        /// <summary>
        /// Besides EnablePmaVertexColor, CreateSkeletonGraphic itself sets this to false when it
        /// builds a graphic without tint black in canvas-group mode. The false value then carries
        /// over to later graphics and to FlushTintBlack until EnablePmaVertexColor or RecycleSelf
        /// sets it again.
        /// </summary>
        private bool m_PMAVertexColor = true;
        /// <summary>
        /// When true, every graphic built by CreateSkeletonGraphic allows multiple canvas
        /// renderers, whatever its atlas and material count.
        /// </summary>
        [AppDataModelOption]
        public static bool s_UISpineAlwaysMult { get; set; }
        /// <summary>
        /// Main graphic; null before CreateSpineComponent and after DestroySkeleton, which is why
        /// most setters check it first.
        /// </summary>
        protected SkeletonGraphic m_SkeletonGraphic;

        public override SkeletonGraphic skeletonGraphic
        {
            get{ return m_SkeletonGraphic; }
        }
        /// <summary>
        /// Both materials are assigned in CreateSkeletonGraphic and swapped between by SetGray;
        /// they stay null until the first graphic is built.
        /// </summary>
        private Material m_GrayMat;
        private Material m_Mat;
        /// <summary>
        /// Copied onto raycastTarget of each graphic that CreateSkeletonGraphic builds.
        /// </summary>
        private bool m_RaycastTarget;
        private bool m_TintBlack = false;
        /// <summary>
        /// Gate for UpdateRectTranformSize; off by default and reset to false by RecycleSelf.
        /// </summary>
        private bool m_updateRectTranformSize = false;
        /// <summary>
        /// Pairs a graphic or separator part with the main-skeleton slot index where its run of
        /// slots begins; CreateSubSkeleton sorts these by index to decide sibling order. The index
        /// defaults to -1.
        /// </summary>
        public class IndexTransform
        {
            public int index = -1;
            public Transform t;
            public IndexTransform(int i, Transform transform)
            {
                index = i;
                t = transform;
            }
        }
        /// <summary>
        /// Enabling resizes at once if a graphic already exists; SetupSpine also resizes on every
        /// setup while the gate is on.
        /// </summary>
        public void EnableUpdateRendererSize(bool enable)
        {
            m_updateRectTranformSize = enable;
            if (m_updateRectTranformSize)
            {
                UpdateRectTranformSize();
            }
        }
        protected void UpdateRectTranformSize()
        {
            if (m_updateRectTranformSize && m_SkeletonGraphic != null)
            {
                m_SkeletonGraphic.UpdateRectTransformSize();
            }
        }

        /// <summary>
        /// Separator parts can live under other parents, for example under a model root after
        /// SperatorSlot or under this actor's parent after SeparatorSkeleton. Re-parenting them
        /// back under the graphic's transform, which is m_SkeletonTransform, lets the single
        /// Destroy below remove them with the skeleton object. This branch expects
        /// m_SkeletonGraphic to be set whenever m_SkeletonTransform is.
        /// </summary>
        protected override void DestroySkeleton()
        {
            if (m_SkeletonTransform != null)
            {
                List<Transform> sepTransforms = m_SkeletonGraphic.SeparatorParts;
                for(int i = 0; i < sepTransforms.Count; ++i)
                {
                    sepTransforms[i].SetParent(m_SkeletonGraphic.transform);
                }
                if (m_subSkeletonGraphics.Count > 0)
                {
                    foreach (SkeletonGraphic subGraphic in m_subSkeletonGraphics)
                    {
                        Object.Destroy(subGraphic.gameObject);
                    }
                    m_subSkeletonGraphics.Clear();
                }
                GameObject.Destroy(m_SkeletonTransform.gameObject);
                // All skeleton references are cleared so the null checks in the setters,
                // ForceUpdate and SetFlipX treat the actor as having no skeleton.
                m_SkeletonTransform = null;
                m_IAnimationState = null;
                m_ISkeleton = null;
                m_MeshRenderer = null;
                m_MeshFilter = null;
                m_SkeletonGraphic = null;
            }
            // 对于复用的骨骼动画，m_SkeletonTransform lua 那边不会置空
            // 可能会导致上面不会被初始化，下面的判断就没有意义
            if (m_subSkeletonGraphics.Count > 0)
            {
                foreach (SkeletonGraphic subGraphic in m_subSkeletonGraphics)
                {
                    Object.Destroy(subGraphic.gameObject);
                }
                m_subSkeletonGraphics.Clear();
            }
            // With the container gone, SetFlipX and SetFlipY fall back to the base implementation.
            if(m_SepSGRoot != null)
            {
                Destroy(m_SepSGRoot.gameObject);
                m_SepSGRoot = null;
            }
            // The cached slots belonged to the destroyed skeleton; OnAttachmentLoaded rebuilds the
            // map through BuildSlotMap before it reads it.
            m_SlotMap.Clear();
        }
        /// <summary>
        /// Builds a new SkeletonGraphic GameObject under m_RootTransform for either the main
        /// skeleton or a sub skeleton. The tint-black flag and m_CanvasGroupCompatible select one
        /// of four GUIConfig material pairs, the gray flag picks which of the pair is used at
        /// creation, and the mesh generator then gets tint black, PMA vertex colour and clipping
        /// settings from the current fields.
        /// </summary>
        internal SkeletonGraphic CreateSkeletonGraphic(SkeletonDataAsset skeletonDataAsset, bool gray, bool tintBlack = false)
        {
            SkeletonGraphic graphic = null;
            var materials = skeletonDataAsset.blendModeMaterials;

            {
                if (tintBlack)
                {
                    if (m_CanvasGroupCompatible)
                    {
                        m_Mat = GUIConfig.Instance.uiSpineMatTintBlack;
                        m_GrayMat = GUIConfig.Instance.uiSpineGrayMatTintBlack;
                    }
                    else
                    {
                        m_Mat = GUIConfig.Instance.uiSpineMatTintBlackNoGroup;
                        m_GrayMat = GUIConfig.Instance.uiSpineGrayMatTintBlackNoGroup;
                    }
                }
                else
                {
                    if (m_CanvasGroupCompatible)
                    {
                        m_Mat = GUIConfig.Instance.uiSpineMat;
                        m_GrayMat = GUIConfig.Instance.uiSpineGrayMat;
                        m_PMAVertexColor = false;
                    }
                    else
                    {
                        m_Mat = GUIConfig.Instance.uiSpineMatNoGroup;
                        m_GrayMat = GUIConfig.Instance.uiSpineGrayMatNoGroup;
                    }
                }
            }
            if(gray)
            {
                graphic = SkeletonGraphic.NewSkeletonGraphicGameObject(skeletonDataAsset, m_RootTransform, m_GrayMat, "New Spine GameObject");
            }
            else
            {
                graphic = SkeletonGraphic.NewSkeletonGraphicGameObject(skeletonDataAsset, m_RootTransform, m_Mat, "New Spine GameObject");
            }
            // Tint black stores the dark colour in extra UV channels, so the canvas has to pass
            // TexCoord1 and TexCoord2 to the shader; this is only set when the new graphic already
            // reports a canvas.
            if (tintBlack)
            {
                graphic.MeshGenerator.settings.tintBlack = true;
                graphic.MeshGenerator.settings.canvasGroupTintBlack = m_CanvasGroupCompatible;
                if(graphic.canvas != null)
                    graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.TexCoord2;
            }
            else
            {
                graphic.MeshGenerator.settings.canvasGroupTintBlack = false;
            }

            graphic.MeshGenerator.settings.pmaVertexColors = m_PMAVertexColor;
            
            // Several canvas renderers are needed when the skeleton draws with more than one
            // material. Examples: one atlas with one material gives false unless the static option
            // is on; two atlases give true; one atlas with two materials gives true.
            graphic.allowMultipleCanvasRenderers = s_UISpineAlwaysMult || (skeletonDataAsset.atlasAssets.Length > 1 || (skeletonDataAsset.atlasAssets.Length == 1 && skeletonDataAsset.atlasAssets[0].MaterialCount > 1));
			graphic.MeshGenerator.settings.useClipping = m_useClipping;
            graphic.raycastTarget = m_RaycastTarget;
            return graphic;
        }
 
        /// <summary>
        /// Replaces any existing skeleton with a graphic built from the given data, using the
        /// current m_Gray and m_TintBlack, and wires it in as the skeleton, animation state and
        /// transform the base class works with. The sorting group is disabled, leaving draw order
        /// to the canvas hierarchy that this class arranges with sibling indices.
        /// </summary>
        protected override void CreateSpineComponent(SkeletonDataAsset skeletonDataAsset)
        {
            DestroySkeleton();

            m_SkeletonGraphic = CreateSkeletonGraphic(skeletonDataAsset, m_Gray, m_TintBlack);
            m_SkeletonGraphic.updateWhenInvisible = m_InvisbleUpdateMode;
            m_ISkeleton = m_SkeletonGraphic;
            m_SkeletonTransform = m_SkeletonGraphic.transform;

            m_ISkeleton = m_SkeletonGraphic;
            m_IAnimationState = m_SkeletonGraphic;
            m_SkeletonTransform = m_SkeletonGraphic.transform;
            m_SortingGroup.enabled = false;
        }
        /// <summary>
        /// Runs when a replacement attachment's skin request has loaded; nothing happens until its
        /// skeleton data can be read. A skeleton request goes to LoadSkeletonAttachment. Otherwise
        /// the named slot of this skeleton receives an attachment taken from each named skin in
        /// turn, so when several skin names resolve, the last one found decides what the slot
        /// shows.
        /// </summary>
        protected override void OnAttachmentLoaded(ReplaceAttachmentReq slotReq)
        {
            var skinReq = slotReq.skinReq; 
            var skeletonData = skinReq.Data.skeletonDataAsset.GetSkeletonData(false);
            if(skeletonData != null)
            {
                // Refreshes m_SlotMap so the slot lookups below see the current skeleton.
                BuildSlotMap();
                if (slotReq.isSkeleton)
                {
                    LoadSkeletonAttachment(slotReq.skinReq, slotReq.slotName, null, slotReq.strParams, m_SlotMap);
                }
                else
                {
                    bool useSrcOffset = false;
                    // A skin with no config entry keeps useSrcOffset false and its attachment is
                    // used with its own offset.
                    var templeteCfg = Singleton<DragonBonesConfig>.Instance().GetDBComponentcfg( slotReq.skinReq.skinID);
                    if(templeteCfg != null)
                    {
                        useSrcOffset = templeteCfg.useSrcOffset;
                    }
                    for(int i = 0; i < skinReq.SkinNames.Count; ++i)
                    {
                        Slot slot;
                        if (m_SlotMap.TryGetValue(slotReq.slotName, out slot))
                        {
                            Skin skin = skeletonData.FindSkin(skinReq.SkinNames[i]);
                            if (skin != null)
                            {
                                var attachments = skin.GetAttachments();
                                foreach(var a in attachments)
                                {
                                    // With useSrcOffset, the new region keeps the X/Y of the
                                    // region it replaces, and its offset is recomputed. Non-region
                                    // attachments are skipped.
                                    if(useSrcOffset)
                                    {
                                        var csrcRegion = slot.Attachment as RegionAttachment;
                                        var cdesRegion = a.Attachment as RegionAttachment;
                                        if(csrcRegion != null && cdesRegion != null)
                                        {
                                            cdesRegion.X = csrcRegion.X;
                                            cdesRegion.Y = csrcRegion.Y;
                                            cdesRegion.UpdateOffset();
                                        }
                                    }
                                    slot.Attachment = a.Attachment;
                                    // Only the first attachment that the skin yields is applied to
                                    // the slot; the rest of that skin is ignored.
                                    break;
                                }
                            }
                        }
                        // contains other atlas skin
                        if (m_SkeletonGraphic.SkeletonData != skeletonData)
                        {
                            // The attachment's texture comes from a different skeleton data asset,
                            // so the graphic needs extra canvas renderers, and ForceUpdate
                            // rebuilds it at once instead of waiting for the next frame.
                            m_SkeletonGraphic.allowMultipleCanvasRenderers = true;
                            ForceUpdate();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs after the skeleton is built: resizes the rect if enabled, allows multiple canvas
        /// renderers when any attached skin requests exist, as OnAttachmentLoaded also does for
        /// foreign skeleton data, hides the configured slots and reapplies the stored X flip
        /// through SetFlipX.
        /// </summary>
        protected override void SetupSpine()
        {
            UpdateRectTranformSize();
            if (m_AttachSkinReqs.Count > 0)
            {
                skeletonGraphic.allowMultipleCanvasRenderers = true;
            }
            DoHideSlots();
            SetFlipX(m_FlipX);
        }
        /// <summary>
        /// Sub graphics made by CreateSubSkeletonGraphic; each setter walks this list,
        /// null-checking entries because a destroyed Unity object compares equal to null.
        /// DestroySkeleton destroys and clears them.
        /// </summary>
        protected List<SkeletonGraphic> m_subSkeletonGraphics = new List<SkeletonGraphic>();
        /// <summary>
        /// Advances and rebuilds the mesh of the main graphic and every sub graphic immediately, so
        /// changes to attachments or settings show up in the current frame; does nothing without a
        /// main graphic.
        /// </summary>
        public void ForceUpdate()
        {
            if(m_SkeletonGraphic != null)
            {
                m_SkeletonGraphic.Update();
                m_SkeletonGraphic.Rebuild( CanvasUpdate.PreRender );
                for(int i = 0; i < m_subSkeletonGraphics.Count;++i)
                {
                    SkeletonGraphic sg = m_subSkeletonGraphics[i];
                    if(sg != null)
                    {
                        sg.Update();
                        sg.Rebuild( CanvasUpdate.PreRender );
                    }
                }
            }
        }

        /// <summary>
        /// Stores the value for graphics built later and applies it to the main graphic and each
        /// sub graphic already present.
        /// </summary>
        public void SetUseClipping(bool use)
        {
            m_useClipping = use;
            if (m_SkeletonGraphic != null)
			{
				m_SkeletonGraphic.MeshGenerator.settings.useClipping = m_useClipping;
                for(int i = 0; i < m_subSkeletonGraphics.Count; ++i)
                {
                    SkeletonGraphic subgraphic = m_subSkeletonGraphics[i];
                    if(subgraphic != null)
                    {
                        subgraphic.MeshGenerator.settings.useClipping = m_useClipping;
                    }
                }
			}
        }
        /// <summary>
        /// Shows a frozen pose of a state. The state id is mapped to an animation name, played once
        /// on track 0, and time scale is set to 1 so Update can advance it by AnimationEnd times
        /// progress, then set to 0 to hold that frame. Example: AnimationEnd 2 and progress 0.5
        /// advance 1 second. Sub graphics receive the same animation through UpdateAnimationState.
        /// </summary>
        public override void StopAnimationState(int iState, float progress = 0.0f)
        {
            if (m_IAnimationState != null)
            {
                var states = ActorAnimator.AnimationNameKey.Get(iState);
                if (states != null)
                {
                    TrackEntry tEntry = m_IAnimationState.AnimationState.SetAnimation(0, states.Name, false, true);
                    m_IAnimationState.AnimationState.TimeScale = 1;
                    if (tEntry != null)
                    {
                        var timePorc = tEntry.AnimationEnd * progress;
                        m_SkeletonGraphic.Update(timePorc);
                        m_IAnimationState.AnimationState.TimeScale = 0;
                    }
                    else
                    {
                        Debug.LogError("【" + gameObject.name + "】 [" + m_SkeletonGraphic.skeletonDataAsset.name + "] not found Animation: " + states.Name);
                    }
                    UpdateAnimationState(states.Name, false, 0);
                }
            }
        }
        /// <summary>
        /// Takes effect only when CreateSkeletonGraphic or FlushTintBlack next runs, and
        /// CreateSkeletonGraphic may set the flag back to false.
        /// </summary>
        public void EnablePmaVertexColor(bool flag)
        {
            m_PMAVertexColor = flag;
        }
        /// <summary>
        /// Read only by CreateSkeletonGraphic, so call this before the skeleton is built.
        /// </summary>
        public void EnableCanvasGroupCompatible(bool flag)
        {
            m_CanvasGroupCompatible = flag;
        }

        /// <summary>
        /// Read by CreateSpineComponent and CreateSubSkeletonGraphic when they build graphics;
        /// existing graphics keep their setting.
        /// </summary>
        public void EnableTintBlack(bool flag)
        {
            m_TintBlack = flag;
        }
        /// <summary>
        /// Affects the main skeleton only; sub graphics keep their own attachments.
        /// </summary>
        public void SetSlotAttachment(string slotName, string attachName)
        {
            if (m_SkeletonGraphic != null)
                m_SkeletonGraphic.Skeleton.SetAttachment(slotName, attachName);
        }

        /// <summary>
        /// The int is cast straight to Spine's UpdateMode; the value is kept for graphics built
        /// later and pushed to the main and each sub graphic.
        /// </summary>
        public override void SetUpdateMode(int updateMode)
        {
            m_InvisbleUpdateMode = (UpdateMode)updateMode;
            if (m_SkeletonGraphic != null)
            {
                m_SkeletonGraphic.updateWhenInvisible = m_InvisbleUpdateMode;
                for (int i = 0; i < m_subSkeletonGraphics.Count; ++i)
                {
                    SkeletonGraphic subgraphic = m_subSkeletonGraphics[i];
                    if (subgraphic != null)
                    {
                        subgraphic.updateWhenInvisible = m_InvisbleUpdateMode;
                    }
                }
            }
        }
        protected override void FlushHudOffset()
        {
            FlushHudOffsetImp(125);
        }
        /// <summary>
        /// Multiplies the colour alpha by the fade-in alpha, for example 0.8 times 0.5 gives 0.4,
        /// and applies the result to this actor and to the actor of every follow actor so all parts
        /// fade together.
        /// </summary>
        protected override void DoUpdateColor()
        {
            Color tcolor = m_UnityColor.Value;
            tcolor.a *= m_FadeInAlpha.Value;
            UpdateColor_Imp(tcolor);
            foreach (var fsActor in m_FollowActors.Values)
            {
                fsActor.followActor.UpdateColor_Imp(tcolor);
            }
        }
        /// <summary>
        /// Sets the vertex tint colour on the main graphic and all sub graphics; nothing is done
        /// without a main graphic.
        /// </summary>
        public override void UpdateColor_Imp(Color col)
        {
            if (m_SkeletonGraphic != null)
            {
                m_SkeletonGraphic.color = col;
                for(int i = 0; i < m_subSkeletonGraphics.Count; ++i)
                {
                    SkeletonGraphic subGraphic = m_subSkeletonGraphics[i];
                    if(subGraphic != null)
                    {
                        subGraphic.color = col;
                    }
                }
            }
        }
        /// <summary>
        /// m_Gray is stored even without a graphic so the next CreateSkeletonGraphic call builds
        /// with the gray material.
        /// </summary>
        public override void SetGray(bool gray)
        {
            m_Gray = gray;
            if (m_SkeletonGraphic != null)
            {
                Material mat = m_Gray ? m_GrayMat : m_Mat;
                m_SkeletonGraphic.material = mat;
                for(int i = 0; i < m_subSkeletonGraphics.Count; ++i)
                {
                    SkeletonGraphic subGraphic = m_subSkeletonGraphics[i];
                    if(subGraphic != null)
                    {
                        subGraphic.material = mat;
                    }
                }
                // switch gray mat
            }
        }
        /// <summary>
        /// Returns a transform that tracks the named bone, creating it once as a child of the
        /// skeleton with a BoneFollowerGraphic and caching it by bone name. If the bone is not
        /// found, the root transform is returned and nothing is cached, so a later call tries
        /// again.
        /// </summary>
        protected override Transform GetBoneFollowerTransform(string boneName)
        {
            Transform boneTransform;
            if (!m_FollowerTransform.TryGetValue(boneName, out boneTransform))
            {
                Bone bone = m_ISkeleton.Skeleton.FindBone(boneName);
                if (bone != null)
                {
                    var go = new GameObject(boneName);
                    BoneFollowerGraphic follower = go.AddComponent<BoneFollowerGraphic>();
                    follower.skeletonGraphic= m_SkeletonGraphic;
                    follower.boneName = bone.Data.Name;
                    follower.bone = bone;
                    var transform = go.transform;
                    transform.SetParent(m_SkeletonTransform);
                    m_FollowerTransform.Add(boneName, transform);
                    return transform;
                }
            }
            else
            {
                return boneTransform;
            }
            return m_RootTransform;
        }
        /// <summary>
        /// Plays the slot's UI effect in the graphic's canvas sorting layer at the canvas order
        /// plus the info's offset, then attaches it to the bone follower with the info's local
        /// offset and scale and stores its handle in the info. Requires a main graphic that already
        /// has a canvas.
        /// </summary>
        protected override void PlaySlotEffect(SlotEffectInfo info)
        {
            Canvas canvas = m_SkeletonGraphic.canvas;
            var handle = EffectSystemLocator.effectManager.PlayUIEffectEx(
                    info.EffectID, null, canvas.sortingLayerName, canvas.sortingOrder + info.OrderOffset, gameObject.layer,
                    true, eParticleLifeEndEvent.ParticleDestroy, null, eABLoadPriority.Common);
            if (handle != null)
            {
                var tf = handle.transform;
                var pTransform = GetBoneFollowerTransform(info.BoneName);
                tf.SetParent(pTransform, false);
                tf.localPosition = info.Offset;
                tf.localRotation = Quaternion.Euler(Vector3.zero);
                tf.localScale = info.Scale;
                info.Handle = handle.Handle;
            }
        }
        /// <summary>
        /// No-op for this actor; calls through a SpineActor reference do nothing here.
        /// </summary>
        public override void DrawToBuffer(CommandBuffer commandBuffer)
        {
        }
        public override void SetShaderType(int typo)
        {
        }
        /// <summary>
        /// After the base recycle, the flags go back to their field defaults so a pooled actor
        /// builds its next skeleton like a new one, including restoring PMA vertex colour that
        /// CreateSkeletonGraphic may have turned off.
        /// </summary>
        protected override void RecycleSelf()
        {
            base.RecycleSelf();
            // After recycling, clipping is on (true), as on a new actor.
            m_useClipping = true;
            m_updateRectTranformSize = false;
            m_CanvasGroupCompatible = true;
            m_PMAVertexColor = true;
            m_TintBlack = false;
        }
        /// <summary>
        /// Registers a follow actor under followSlotName and gives it its own UISpineActor on a new
        /// child GameObject named from the slot and skin id, for example f_weapon_1001. The skin's
        /// DragonBonesConfig entry is read without a null check, so it has to exist.
        /// </summary>
        protected override FollowSpineActor CreateSkeletonActor(SpineActor parent, string followSlotName, string targetBone,
            string cmpRootBone, string separaterSlotName, int skinID)
        {
            FollowSpineActor fSpine = new FollowSpineActor();
            fSpine.ownerActor = parent;
            fSpine.separatorSlotName = separaterSlotName;
            m_FollowActors.Add(followSlotName, fSpine);

            GameObject go = new GameObject(string.Format("f_{0}_{1}", followSlotName, skinID));
            go.transform.SetParent(transform, false);
            fSpine.attachBoneName = targetBone;
            fSpine.cmpRootBoneName = cmpRootBone;
            fSpine.followActor = go.AddComponent<UISpineActor>();
            dbcomponentcfg cfg = Singleton<DragonBonesConfig>.Instance().GetDBComponentcfg(skinID);
            fSpine.listenAnimEvent = cfg.listenAnimEvent;
            return fSpine;
        }
        /// <summary>
        /// Runs on the follow actor: builds a fresh skeleton from the component body request,
        /// applies its skins, optionally splits out the separator slot into the owner's model root,
        /// copies the owner's animation state and binds this skeleton to the owner's bone through
        /// CreateFollow. The owner must be a UISpineActor.
        /// </summary>
        public override void BuildCmpBody(FollowSpineActor fsActor, int orderOffset = 0)
        {
            CreateRoot();
            DestroySkeleton();
            CreateSpineComponent(fsActor.m_cmpBodySkinReq.Data.skeletonDataAsset);
            CreateSkeletonSkinWithNoCmp(m_ISkeleton, fsActor.m_cmpBodySkinReq.SkinNames);

            if (!string.IsNullOrEmpty(fsActor.separatorSlotName))
            {
                SperatorSlot(fsActor.ownerActor.ModelRoot, fsActor.separatorSlotName);
            }

            InitWithUISpineActor(fsActor.ownerActor as UISpineActor);
            CreateFollow(fsActor);
        }
        /// <summary>
        /// Starts the owner's current state at the owner's speed so both skeletons play in step.
        /// </summary>
        private void InitWithUISpineActor(UISpineActor otherActor)
        {
            SetAnimationState(otherActor.m_StateID, otherActor.m_AnimationSpeed, null);
        }
        /// <summary>
        /// Separates the skeleton at one slot. LateUpdate is called right away so SeparatorParts is
        /// filled before it is read; the first part is moved under the given root without keeping
        /// its world position and made first sibling, so it draws behind that root's other
        /// children.
        /// </summary>
        protected void SperatorSlot(Transform root, string separatorSlotName)
        {
            string[] sSlotNames = new string[]{ separatorSlotName };
            m_SkeletonGraphic.allowMultipleCanvasRenderers = true;
            m_SkeletonGraphic.enableSeparatorSlots = true;
            m_SkeletonGraphic.SetSerparatorSlotNames(sSlotNames);
            m_SkeletonGraphic.LateUpdate();
            var sepTransforms = m_SkeletonGraphic.SeparatorParts;
            if(sepTransforms.Count > 0)
            {
                sepTransforms[0].transform.SetParent(root,false);
                sepTransforms[0].transform.SetAsFirstSibling();
            }
        }
        /// <summary>
        /// Makes this skeleton's component root bone follow the owner's attach bone. Override-mode
        /// bone GameObjects are spawned from the skeleton root down to that bone, with position,
        /// rotation and scale enabled, so their transforms drive the bones, and a
        /// BoneFollowerGraphic on the last one tracks the owner. Example: chain C, B, R from child
        /// up to root spawns R under the graphic, B under R, then C under B.
        /// </summary>
        protected override void CreateFollow(FollowSpineActor fsActor)
        {
            Bone cmpBone = m_ISkeleton.Skeleton.FindBone(fsActor.cmpRootBoneName);
            if (cmpBone != null)
            {
                SkeletonUtility su = m_SkeletonGraphic.gameObject.AddComponent<SkeletonUtility>();
                su.boneRoot = m_RootTransform;
                List<Bone> upperBones = new List<Bone>();
                Bone tB = cmpBone;
                do
                {
                    upperBones.Add(tB);
                    tB = tB.Parent;
                } while (tB != null);
                GameObject cmpBoneGo = null;
                if(upperBones.Count >= 2)
                {
                    // upperBones runs from cmpBone at index 0 up to the skeleton root at the last
                    // index, so the loop stops at 1 and cmpBone is spawned separately below.
                    GameObject parentBoneGO = su.SpawnBone(upperBones[upperBones.Count - 1], m_SkeletonGraphic.transform, SkeletonUtilityBone.Mode.Override, true, true, true);

                    for (int i = upperBones.Count - 2; i >= 1; --i)
                    {
                        parentBoneGO = su.SpawnBone(upperBones[i], parentBoneGO.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                    }
                    cmpBoneGo = su.SpawnBone(cmpBone, parentBoneGO.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                }
                else
                {
                        // A component root bone with no parent is the skeleton root and is spawned
                        // directly under the graphic.
                        cmpBoneGo = su.SpawnBone(cmpBone, m_SkeletonGraphic.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                }
                
                BoneFollowerGraphic bFollower = cmpBoneGo.AddComponent<BoneFollowerGraphic>();
                bFollower.skeletonGraphic = (fsActor.ownerActor as UISpineActor).m_SkeletonGraphic;
                bFollower.SetBone(fsActor.attachBoneName);
                bFollower.followBoneRotation = true;
                bFollower.followLocalScale = true;
                bFollower.followSkeletonFlip = true;
                bFollower.followXYPosition = true;
                bFollower.followZPosition = true;
            }
            else
            {
                Debug.LogError(m_ISkeleton.Skeleton.Data.Name + "不存在骨骼" + fsActor.attachBoneName);
            }
        }

        public override void FlushSlashProperty()
        {
            Debug.LogError("UISpineActor 没有实现闪光接口");
        }

        /// <summary>
        /// Reuses the existing mount actor or creates one on a child GameObject named SpineMount,
        /// then copies flip and sorting group settings from this actor and recomputes its sort
        /// index. An existing mount actor that is not a UISpineActor makes the cast return null.
        /// </summary>
        protected override void CreateMountActor()
        {
            UISpineActor actor = null;
            if (m_MountActor == null)
            {
                GameObject go = new GameObject("SpineMount");
                go.transform.SetParent(transform, false);
                actor = go.AddComponent<UISpineActor>();
                m_MountActor = actor;
            }
            else
            {
                actor = m_MountActor as UISpineActor;
            }
            actor.CreateRoot();
            actor.m_FlipX = this.m_FlipX;
            actor.m_FlipY = this.m_FlipY;
            actor.m_SortingGroup.sortingLayerName = this.m_SortingGroup.sortingLayerName;
            actor.m_SortingGroup.sortingOrder = this.m_SortingGroup.sortingOrder;
            actor.ComputerSortIndex();
        }
        /// <summary>
        /// Splits this skeleton at the named slots and moves each part under this actor's parent.
        /// Returns true at once if separator slots are already set, and false with no graphic, no
        /// names or no matching slots; names that match no slot are skipped.
        /// </summary>
        public override bool SeparatorSkeleton(string[] sSlotName, int sortingOrderIncreament, int baseSortingOrder)
        {
            bool sepOk = false;
            if (skeletonGraphic != null && sSlotName.Length != 0)
            {
                SkeletonGraphic subSgraphic = skeletonGraphic;
                List<Slot> subSlots = subSgraphic.separatorSlots;
                if (subSlots.Count > 0)
                {
                    return true;
                }
                subSlots.Clear();
                var skeleton = skeletonGraphic.Skeleton;
                for (int i = 0, len = sSlotName.Length; i < len; ++i)
                {
                    Slot slot = skeleton.FindSlot(sSlotName[i]);
                    if (slot != null)
                    {
                        subSlots.Add(slot);
                    }
                }
                if (subSlots.Count > 0)
                {
                    subSgraphic.enableSeparatorSlots = true;
                    subSgraphic.allowMultipleCanvasRenderers = true;
                    // LateUpdate builds the separator parts immediately so SeparatorParts can be
                    // re-parented in the same call.
                    subSgraphic.LateUpdate();
                    var sepTransforms = subSgraphic.SeparatorParts;
                    Transform tParent = transform.parent;
                    int sortingOrder = baseSortingOrder;
                    for (int i = 0; i < sepTransforms.Count; ++i)
                    {
                        Transform tf = sepTransforms[i];
                        tf.SetParent(tParent);
                        // The sign is checked after each increment, so a crossing base changes the
                        // rule mid-loop. Example: base -1, increment 1 puts part 0 at index 0 and
                        // part 1 at index 3.
                        tf.SetSiblingIndex(sortingOrder >= 0 ? (i + 2) : i);// 我们自己的兼容层是从UI0开始的
                        sortingOrder += sortingOrderIncreament;
                    }
                    sepOk = true;
                }
            }
            return sepOk;
        }
        /// <summary>
        /// After the base mount, the mount skeleton is split at this actor's separator slots so the
        /// rider can sit between its parts. If splitting fails, the whole mount is placed in front
        /// as last sibling when offset.z is positive, otherwise behind as first sibling.
        /// </summary>
        public override void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, System.Action onMountFinish)
        {
            base.Mount(mountBodyID, mountSlots, mountHP, scale, offset,onMountFinish);
            bool sepOk = false;
            sepOk = m_MountActor.SeparatorSkeleton(m_SeparatorSlotNames, m_SeparatorOrtingOrderIncreament, m_SeparatorBaseSortingOrder);
            if (!sepOk)
            {
                if(offset.z > 0)
                {
                    m_MountActor.transform.SetAsLastSibling();
                }
                else
                {
                    m_MountActor.transform.SetAsFirstSibling();
                }
            }
        }
        public override void UnMount()
        {
            base.UnMount();
        }
        /// <summary>
        /// While mounted, keeps this actor's root on the mount's HP point plus the mount offset.
        /// Bone world coordinates are scaled by the canvas reference pixels per unit into the mount
        /// graphic's local space before conversion to world space. Example: bone at 1.5, 2 with 100
        /// gives local 150, 200. Depth comes from the mount root.
        /// </summary>
        protected override void UpdateMount()
        {
            if (m_IsMounting && m_MountHpTransform != null)
            {
                if (m_HpBone != null)
                {
                    Canvas canvas = skeletonGraphic.canvas;
                    if(canvas == null)
                    {
                        // The graphic's canvas can be null, so the nearest parent canvas is used,
                        // and 100 is the fallback when neither exists.
                        canvas = skeletonGraphic.GetComponentInParent<Canvas>();
                    }
                    float scale = canvas != null ? canvas.referencePixelsPerUnit : 100f;
                    var pos = m_MountActor.skeletonGraphic.transform.TransformPoint(new Vector3(m_HpBone.WorldX * scale, m_HpBone.WorldY * scale, 0));
                    pos.z = m_MountActor.RootTransform.position.z;
                    m_RootTransform.position = pos + m_MountOffset;
                }
                else
                {
                    m_RootTransform.position = m_MountHpTransform.position + m_MountOffset;
                }
            }
        }
        /// <summary>
        /// Container under the root that holds the main skeleton, sub graphics and their separator
        /// parts once CreateSubSkeleton runs; while it exists, flips scale this container.
        /// </summary>
        Transform m_SepSGRoot = null;
        /// <summary>
        /// Orders the main skeleton and extra skins as one body. Each main-skeleton slot name is
        /// mapped to its index, the main graphic and each new sub graphic are cut into runs of
        /// consecutive indices, and every piece is then sorted by its starting index and
        /// re-parented under SepSGRoot in that order. Example: main runs starting at 0 and 5 and a
        /// sub run at 3 give the sibling order 0, 3, 5.
        /// </summary>
        protected override void CreateSubSkeleton(List<SkinReq> skinReqs)
        {
            List<IndexTransform> transformIndexs = new List<IndexTransform>();
            Dictionary<string, int> slotDict = new Dictionary<string, int>();
            Skeleton skeleton = m_SkeletonGraphic.Skeleton;
            var slots = skeleton.Slots;
            foreach (var slot in slots)
            {
                slotDict.Add(slot.Data.Name, slot.Data.Index);
            }

            if (m_SepSGRoot == null)
            {
                GameObject sepSGRoot = new GameObject("SepSGRoot");
                m_SepSGRoot = sepSGRoot.transform;
                m_SepSGRoot.SetParent(m_RootTransform, false);
            }

            SeparatorSkeletoGraphics(m_BodySkinReq, m_SkeletonGraphic, slotDict, transformIndexs);
            bool subState = false;
            for (int i = 0; i < skinReqs.Count; ++i)
            {
                var req = skinReqs[i];
                bool tintBlack = false;
                var subs = CreateSubSkeletonGraphic(req, slotDict, transformIndexs, out tintBlack);
                subs.transform.SetParent(m_SepSGRoot, false);
                subState |= tintBlack;
                // followSlotName is looked up as a bone name; "None" or an unknown bone leaves the
                // sub graphic unattached.
                if (!req.followSlotName.Equals("None"))
                {
                    Bone bone = m_SkeletonGraphic.Skeleton.FindBone(req.followSlotName);
                    if (bone != null)
                    {
                        BoneFollowerGraphic follower = subs.gameObject.AddComponent<BoneFollowerGraphic>();
                        follower.followBoneRotation = true;
                        follower.followLocalScale = true;
                        follower.followSkeletonFlip = true;
                        follower.followZPosition = true;
                        follower.followXYPosition = true;
                        follower.skeletonGraphic = m_SkeletonGraphic;
                        follower.boneName = bone.Data.Name;
                        follower.bone = bone;
                    }
                }
            }
            // Runs after all sub graphics exist so they all get the same tint-black state.
            FlushTintBlack(subState);
            transformIndexs.Sort(
                  delegate (IndexTransform a, IndexTransform b)
                  {
                        return a.index.CompareTo(b.index);
                  }
            );
            // The main skeleton is moved under the container first; the sorted loop then sets each
            // piece's sibling position there.
            m_SkeletonTransform.SetParent(m_SepSGRoot, false);
            for (int i = 0; i < transformIndexs.Count; ++i)
            {
                var it = transformIndexs[i];
                it.t.SetParent(m_SepSGRoot, false);
                it.t.SetSiblingIndex(i);
            }
        }

        /// <summary>
        /// With the container present, the X and Y flips are applied to the container so every
        /// piece mirrors together, the skeleton is held at unit scale so it is not flipped twice,
        /// and the mount actor follows.
        /// </summary>
        public override void SetFlipX(bool flip)
        {
            m_FlipX = flip;
            if(m_SepSGRoot != null)
            {
                if(m_SkeletonTransform != null)
                    m_SkeletonTransform.localScale = new Vector3(1, 1, 1);
                m_SepSGRoot.localScale = new Vector3( m_FlipX? -1:1, m_FlipY? -1:1, 1);
                m_MountActor?.SetFlipX(flip);
            }
            else
            {
                base.SetFlipX(flip);
            }
        }
        /// <summary>
        /// Same as SetFlipX for the vertical axis: the container gets both flips, and without it
        /// the base implementation handles the flip.
        /// </summary>
        public override void SetFlipY(bool flip)
        {
            m_FlipY = flip;
            if(m_SepSGRoot != null)
            {
                m_SepSGRoot.localScale = new Vector3( m_FlipX? -1:1, m_FlipY? -1:1, 1);
                m_MountActor?.SetFlipY(flip);
            }
            else
            {
                base.SetFlipY(flip);
            }
        }
        /// <summary>
        /// Tint black on the main graphic is switched on if any sub graphic uses it and is never
        /// switched off here; every sub graphic then copies the main result, so all pieces share
        /// one setting. Example: main off and one sub on leaves main and all subs on.
        /// </summary>
        private void FlushTintBlack(bool subState)
        {
            m_SkeletonGraphic.MeshGenerator.settings.tintBlack |= subState;
            m_SkeletonGraphic.MeshGenerator.settings.canvasGroupTintBlack |= subState;
            m_SkeletonGraphic.MeshGenerator.settings.pmaVertexColors = this.m_PMAVertexColor;
            subState = m_SkeletonGraphic.MeshGenerator.settings.tintBlack;
            foreach (var subGraphic in m_subSkeletonGraphics)
            {
                subGraphic.MeshGenerator.settings.tintBlack = subState;
                subGraphic.MeshGenerator.settings.canvasGroupTintBlack = subState;
                subGraphic.MeshGenerator.settings.pmaVertexColors = this.m_PMAVertexColor;
            }
        }
        /// <summary>
        /// Builds a sub graphic with the current gray and tint-black settings, adds it to
        /// m_subSkeletonGraphics, and applies its skin before splitting it. One skin name uses that
        /// skin directly, which may be null when the name is not found; several names merge every
        /// skin found into a new skin named after the skin id.
        /// </summary>
        protected SkeletonGraphic CreateSubSkeletonGraphic(SkinReq req, Dictionary<string, int> slotIndexDict, List<IndexTransform> transformIndexs, out bool tintBlack)
        {
            var skeletonDataAsset = req.Data.skeletonDataAsset;
            SkeletonGraphic graphic = CreateSkeletonGraphic(skeletonDataAsset, m_Gray, m_TintBlack);
            tintBlack = graphic.MeshGenerator.settings.tintBlack;
            graphic.updateWhenInvisible = m_InvisbleUpdateMode;

            graphic.allowMultipleCanvasRenderers = true;  //need default for no separator
            
            m_subSkeletonGraphics.Add(graphic);

            if(req.SkinNames.Count > 0)
            {
                // create skin
                Skin skin = null;
                if(req.SkinNames.Count == 1)
                {
                    skin = graphic.Skeleton.Data.FindSkin(req.SkinNames[0]);
                }
                else
                {
                    skin = new Skin(string.Format("{0}", req.skinID));
                    for (int i = 0; i < req.SkinNames.Count; ++i)
                    {
                        Skin skinData = graphic.Skeleton.Data.FindSkin(req.SkinNames[i]);
                        if (skinData != null)
                        {
                            skin.AddSkin(skinData);
                        }
                    }
                }
                graphic.Skeleton.SetSkin(skin);
            }

            var skeleton = graphic.Skeleton;
            var slots = skeleton.Slots;  //graph slots update after pushmaterial, so, dont use unity unse draworder
            SeparatorSkeletoGraphics(req, graphic, slotIndexDict, transformIndexs);
            
            return graphic;
        }
        /// <summary>
        /// Walks the target's slots in list order, counting only slots that have an attachment and
        /// whose name exists in the main skeleton. A new run begins wherever the main index is not
        /// exactly one past the previous one. Example: indices 3, 4, 7, 8 give run starts 3 and 7
        /// with a split at the slot of 7. The target's skin must be set.
        /// </summary>
        private void SeparatorSkeletoGraphics(SkinReq req, SkeletonGraphic target, Dictionary<string, int> slotIndexDict, List<IndexTransform> transformIndexs)
        {
            var draworder = target.Skeleton.Slots;
            if (target.Skeleton.Skin.Attachments.Count > 0)
            {
                List<int> indexs = new List<int>();
                List<string> sepSlotNames = new List<string>();
                int prevIndex = -1;
                for (int i = 0; i < draworder.Count; ++i)
                {
                    var slot = draworder.Items[i];
                    if (slot.Attachment != null)
                    {
                        if (indexs.Count == 0)
                        {
                            int tindex = -1;
                            if (slotIndexDict.TryGetValue(slot.Data.Name, out tindex))
                            {
                                prevIndex = tindex;
                                indexs.Add(tindex);
                            }
                        }
                        else
                        {
                            int tindex = -1;
                            if (slotIndexDict.TryGetValue(slot.Data.Name, out tindex))
                            {
                                if (tindex - prevIndex != 1) // next
                                {
                                    indexs.Add(tindex);
                                    sepSlotNames.Add(slot.Data.Name);
                                }
                                prevIndex = tindex;
                            }
                        }
                    }
                }
                // A single run keeps the whole graphic as one piece; otherwise separator parts are
                // built and, only when their count matches the run count, each is named and
                // registered.
                if (indexs.Count == 1)
                {
                    target.gameObject.name = string.Format("{0}_0_{1}", req.skinID, indexs[0]);   //#=>lua ActorUtility->setGraphicIndex
                    transformIndexs.Add(new IndexTransform(indexs[0], target.transform));
                }
                else
                {
                    target.allowMultipleCanvasRenderers = true;
                    target.enableSeparatorSlots = true;
                    target.SetSerparatorSlotNames(sepSlotNames.ToArray());
                    target.LateUpdate();
                    var sepParts = target.SeparatorParts;
                    if (sepParts.Count == indexs.Count)
                    {
                        for (int k = 0; k < sepParts.Count; ++k)
                        {
                            sepParts[k].gameObject.name = string.Format("{0}_{1}_{2}", req.skinID, k, indexs[k]);   //#=>lua ActorUtility->setGraphicIndex
                            transformIndexs.Add(new IndexTransform(indexs[k], sepParts[k]));
                        }
                    }
                    else
                    {
                        Debug.LogError(string.Format("{0} 拆分错误 {1} {2}",  req.AssetAbName, sepParts.Count, indexs.Count));
                    }
                }
            }
        }
        /// <summary>
        /// Applies only to sub graphics: each plays the animation on track 0 without mixing and
        /// runs at time scale 1.
        /// </summary>
        protected override void UpdateAnimationState(string name, bool loop, float timeScale)
        {
            if(m_subSkeletonGraphics.Count > 0)
            {
                foreach (var subSgraphic in m_subSkeletonGraphics)
                {
                    if (subSgraphic != null)
                    {
                        subSgraphic.AnimationState.SetAnimation(0, name, loop, false);
                        subSgraphic.timeScale = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Starts the animation on each sub graphic, advances it by AnimationEnd times progress,
        /// then applies the given time scale. Example: AnimationEnd 4 and progress 0.25 advance 1
        /// second.
        /// </summary>
        protected override void UpdateAnimationStateWithProgress(string name, float progress, bool loop, float timeScale)
        {
            if(m_subSkeletonGraphics.Count > 0)
            {
                foreach (var subSgraphic in m_subSkeletonGraphics)
                {
                    if (subSgraphic != null)
                    {
                        var tEntry = subSgraphic.AnimationState.SetAnimation(0, name, loop, false);
                        if (tEntry != null)
                        {
                            subSgraphic.AnimationState.TimeScale = 1;
                            var timePorc = tEntry.AnimationEnd * progress;
                            subSgraphic.Update(timePorc);
                            subSgraphic.timeScale = timeScale;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the time scale of each sub graphic to 1.
        /// </summary>
        protected override void UpdateAnimationSpeed(float timeScale)
        {
            if(m_subSkeletonGraphics.Count > 0)
            {
                foreach (var subSgraphic in m_subSkeletonGraphics)
                {
                    if (subSgraphic != null)
                    {
                        subSgraphic.timeScale = 1;
                    }
                }
            }
        }
    }
}
