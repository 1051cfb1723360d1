/*
 * Manages one body-part attachment of an actor model: its loaded model behaviour, an optional skin
 * mesh behaviour, their animator controls, renderers, attached effects and retained asset
 * references, driven by a state of eNone, eLoading or eActive. StartLoad gets a pooled loader
 * recipe through StartLoad_Impl and starts its coroutine. The recipe then calls back the
 * On...LoadFinish methods and finally OnLoaderRecipeFinish, which marks the slot eActive, pushes
 * its animator pose, applies queued sprites and calls FinishCallback. Renderer setters store their
 * value but touch renderers only while the slot is eActive. CancelLoadings, DespawnObjects,
 * MarkRemoved and OnDestroy release what a load produced.
 */
using System.Collections.Generic;
using AssetBundleSystem;
using CustomShaders;
using EffectSystem;
using Pools;
using UnityEngine;
using Common;
using Framework;
namespace ActorSystem
{
    /// <summary>
    /// Subclasses can override CleanupLoading, StartLoad_Impl, OnDestroy, GetHardPoint and
    /// OnLoaderRecipeFinish; everything else works on the shared state declared here.
    /// </summary>
    public abstract class AttachmentSlot
    {
        //历史原因，所有ActorManager都不支持池化，对象池放在Attachment，并适应整个上下文
        private const string s_poolname = "[Pool]Attachments";

        /// <summary>
        /// Owning builder, set once in the constructor; used for pose push and pop, animator slot
        /// registration, and as the fallback parent transform for spawned objects.
        /// </summary>
        protected ActorModelBuilder m_ModelBuilder;

        /// <summary>
        /// True only when m_ActorAnimControl was found non-null; every animation forwarder returns
        /// at once when it is false, so the skin control is not driven either in that case.
        /// </summary>
        protected bool m_HasActorAnimControl;
        protected IActorAnimControl m_ActorAnimControl;
        protected bool m_HasSkinActorAnimControl;
        protected IActorAnimControl m_SkinActorAnimControl;

        /// <summary>
        /// Keyword from the constructor; MarkStateActive switches it on each time the slot becomes
        /// eActive, unless it is null or empty.
        /// </summary>
        protected string m_MaterialKeyword;

        /// <summary>
        /// Pooled list filled by LoadEffect; an entry keeps handle 0 until its effect is spawned,
        /// and DestroyEffects stops only positive handles before returning the list to the pool.
        /// </summary>
        public List<EffectLoading> m_AttachedEffects = null;

        /// <summary>
        /// Reset to false each time StartLoad actually begins a load.
        /// </summary>
        public bool HasError;
        /// <summary>
        /// Set true in OnLoaderRecipeFinish and false in DespawnObjects; GetHardPoint answers false
        /// with a null node while it is false.
        /// </summary>
        protected bool m_IsSkeleteonReady;
        public int m_RendererLOD;
        /// <summary>
        /// Handle of the placeholder effect shown during loading; 0 means none is playing, so
        /// OnShowDownloadEffect(true) never starts a second one.
        /// </summary>
        protected int m_LoadingEffectHandle = 0;
        public string m_ClockID = string.Empty;
        protected int m_LoadCount = 0;
        public string BodyPartName;
        public eBodyParts BodyPartID;
        public AttachmentBehavior attachmentBehavior;
        public AttachmentBehavior skinAttachmentBehavior;
        /// <summary>
        /// Called as the last step of OnLoaderRecipeFinish with this slot and the needToLoadModel
        /// flag.
        /// </summary>
        public OnAttachmentSlotLoad FinishCallback;
        /// <summary>
        /// Read in OnModelLoadFinish: when true, a newly found animator control is asked to preload
        /// its extended animations.
        /// </summary>
        protected bool m_PreloadExtendAnimations = false;

        /// <summary>
        /// m_BoneFinder is handed to the skin behaviour's BindSkinnedMesh, while m_NodeFinder picks
        /// the hang node in ReparentAttachmentBehavior; a null m_NodeFinder parents the model under
        /// the builder root.
        /// </summary>
        protected IHardPointFinder m_BoneFinder;
        protected IHardPointFinder m_NodeFinder;

        /// <summary>
        /// Sprite requests that arrived while loading, keyed by node name so a later request for
        /// the same node overwrites the earlier one; created on first use.
        /// </summary>
        protected Dictionary<string, Sprite2DInfo> m_SpriteInfos;
        /// <summary>
        /// Keeps push and pop paired: the pose is pushed at most once until popped, and popped only
        /// if pushed.
        /// </summary>
        bool m_HasModifyPoseID = false;
        /// <summary>
        /// Non-null only from a successful StartLoad_Impl until OnLoaderRecipeFinish or
        /// CancelLoadings recycles it.
        /// </summary>
        protected AttachmentSlotAssetLoaderRecipe m_AttachmentSlotAssetLoaderRecipe;
        /// <summary>
        /// Every entry was retained when added and is released once per entry in DespawnObjects.
        /// </summary>
        protected List<IAssetRef> m_AssetRefList;
        /// <summary>
        /// Stored layer; SetVisible(true) and EnableRuntimeShadow(false) restore renderers to it,
        /// and OnShowDownloadEffect uses it to choose the GUI or scene placeholder list.
        /// </summary>
        protected int m_RendererLayer;
        /// <summary>
        /// Only MarkRuntimeMainRendererListDirty sets this true, and DespawnObjects clears it, so
        /// after a new model is spawned the renderer list stays empty until that method is called.
        /// </summary>
        protected bool m_RuntimeMainRendererListDirty;
        protected MaterialPropertyBlock[] m_MaterialPropertyBlockArray;
        /// <summary>
        /// m_IsRenderEnable, m_SortingLayer and m_OrderInLayer hold the last requested values;
        /// setters store them even while the slot is not eActive, and the sorting values start at
        /// -1.
        /// </summary>
        protected bool m_IsRenderEnable = true;
        protected int m_SortingLayer = -1;
        protected int m_OrderInLayer = -1;
        //composite数据结构
        protected List<Renderer> m_RuntimeMainRendererList = new List<Renderer>();

        public ActorModelBuilder modelBuilder
        {
            get { return m_ModelBuilder; }
        }

        /// <summary>
        /// Moves to eLoading in StartLoad, to eActive in MarkStateActive, and back to eNone through
        /// CleanupLoading or MarkRemoved.
        /// </summary>
        public AttachmentState state
        {
            get;
            protected set;
        }

        /// <summary>
        /// Null after CleanupLoading or MarkRemoved; the config getters below read it directly, so
        /// they need a config to have been set.
        /// </summary>
        public ConfigData.IAttachment currentAttachmentConfig
        {
            get;
            protected set;
        }

        public bool isLoading
        {
            get { return state == AttachmentState.eLoading; }
        }

        public GameObject gameObject
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gates every renderer-facing member below, so those members see no renderers during eNone
        /// and eLoading.
        /// </summary>
        public bool isRenderBodyReady
        {
            //早期是基于attachmentBehavior的状态，会有stage的问题，实际是个MainRenderer是不是ready的需求
            //因此逻辑上调整成为attachemnt的状态机，attachmentBehavior只能视为attachemnt的局部资源
            get { return state == AttachmentState.eActive; }
        }

        public bool isSkeleteonReady
        {
            get { return m_IsSkeleteonReady; }
        }

        public bool enableLoadingEffect
        {
            get;
            set;
        }

        public Transform transform
        {
            get;
            protected set;
        }

        /// <summary>
        /// eNone until the slot is eActive, then whatever the loaded behaviour reports.
        /// </summary>
        public eRenderBody IsRenderBody
        {
            get
            {
                if (isRenderBodyReady)
                    return attachmentBehavior.IsRenderBody;

                return eRenderBody.eNone;
            }
        }

        public bool isHidden
        {
            get;
            set;
        }

        public string assetbundleName
        {
            get { return currentAttachmentConfig.GetABName(); }
        }

        public int GetID()
        {
            return currentAttachmentConfig.GetID();
        }

        public string GetHideOther()
        {
            return currentAttachmentConfig.GetHideOther();
        }

        public string GetHPName()
        {
            return currentAttachmentConfig.GetHPName();
        }

        public int GetFaceID()
        {
            return currentAttachmentConfig.GetFaceID();
        }

        /// <summary>
        /// 0 until the slot is eActive, then the behaviour's offset, the same value
        /// PushAnimatorPose sends to the builder.
        /// </summary>
        public float HeightOffset
        {
            get
            {
                if (isRenderBodyReady)
                    return attachmentBehavior.m_HeightOffset;
                return 0;
            }
        }

        /// <summary>
        /// Each forwarder below follows one pattern: nothing happens without a main control;
        /// otherwise the main control is called first and the skin control, if any, gets the same
        /// arguments.
        /// </summary>
        public void SetActorAnimtorPose(int pose)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetAnimationPose(pose);

            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetAnimationPose(pose);
        }

        /// <summary>
        /// leave, speed and forceChagne pass through unchanged to both controls.
        /// </summary>
        public void SetAnimator(int animationID, bool leave, float speed, bool forceChagne)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetAnimationState(animationID, leave, speed, forceChagne);

            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetAnimationState(animationID, leave, speed, forceChagne);
        }

        public void StopAnimator()
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.StopAnimator();

            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.StopAnimator();
        }

        public void SetTrigger()
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetTrigger();
            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetTrigger();
        }

        public void SetTrigger(int hashID)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetTrigger(hashID);
            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetTrigger(hashID);
        }

        public void SetInteger(int animationID)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetInteger(animationID);
            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetInteger(animationID);
        }

        public void SetSpeed(float speed, bool updateAnimator)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetSpeed(speed, updateAnimator);
            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetSpeed(speed, updateAnimator);
        }

        public void SetRuntimeAnimatorController(int index)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetRuntimeAnimatorController(index);
            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetRuntimeAnimatorController(index);
        }

        public void SetLeave(bool flag)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetLeave(flag);

            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetLeave(flag);
        }

        /// <summary>
        /// Sends this attachment's priority, pose ID and height offset to the builder; the flag
        /// makes repeated calls harmless, so MarkShow twice pushes once. Needs attachmentBehavior
        /// to be non-null.
        /// </summary>
        internal void PushAnimatorPose()
        {
            if (m_HasModifyPoseID)
                return;

            m_HasModifyPoseID = true;
            m_ModelBuilder.PushAnimatorPose(attachmentBehavior.m_Priority, attachmentBehavior.m_PoseID, attachmentBehavior.m_HeightOffset, true);
        }

        /// <summary>
        /// Pops by the same priority it pushed with, which is why callers pop before despawning
        /// attachmentBehavior, whose m_Priority is read here.
        /// </summary>
        internal void PopAnimatorPose()
        {
            if (!m_HasModifyPoseID)
                return;

            m_HasModifyPoseID = false;
            m_ModelBuilder.PopAnimatorPose(attachmentBehavior.m_Priority, true);
        }

        /// <summary>
        /// Only affects the next OnModelLoadFinish; a control already found is not asked to preload
        /// again.
        /// </summary>
        public void SetPreloadExtendAnimations(bool flag)
        {
            m_PreloadExtendAnimations = flag;
        }

        /// <summary>
        /// With reset true, each control's parameters are cleared just before it runs the named
        /// state, so no earlier parameter leaks into the new state.
        /// </summary>
        public void RunAnimatorWithName(string stateName, int layer, bool reset)
        {
            if (!m_HasActorAnimControl)
                return;

            if (reset)
                m_ActorAnimControl.ResetAnimatorParameters();

            m_ActorAnimControl.RunAnimatorWithName(stateName, layer);

            if (m_HasSkinActorAnimControl)
            {
                if (reset)
                    m_SkinActorAnimControl.ResetAnimatorParameters();

                m_SkinActorAnimControl.RunAnimatorWithName(stateName, layer);
            }
        }

        public void SetAnimatorFlag(int flag)
        {
            if (!m_HasActorAnimControl)
                return;

            m_ActorAnimControl.SetAnimationFlag(flag);

            if (m_HasSkinActorAnimControl)
                m_SkinActorAnimControl.SetAnimationFlag(flag);
        }

        /// <summary>
        /// Does nothing unless the slot is eLoading. It stops the recipe and placeholder effect,
        /// drops the config and returns to eNone, but leaves objects that were already spawned in
        /// place.
        /// </summary>
        public virtual void CleanupLoading(bool force = true)
        {
            if (!isLoading)
                return;

            CancelLoadings();

            currentAttachmentConfig = null;

            state = AttachmentState.eNone;
        }

        /// <summary>
        /// The config is swapped first so PrepareLoader receives both the old and new configs; for
        /// example, an active slot with ID 5 asked for ID 7 passes the ID 5 config as old. On
        /// failure the recipe goes back to the pool, but currentAttachmentConfig keeps the new
        /// config.
        /// </summary>
        protected virtual bool StartLoad_Impl(ConfigData.IAttachment newconfig, AttachmentState slotState, bool preload)
        {
            ConfigData.IAttachment oldAttachmentConfig = currentAttachmentConfig;
            currentAttachmentConfig = newconfig;

            AttachmentSlotAssetLoaderRecipe recipe = ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Get();
            recipe.preload = preload;
            if (recipe.PrepareLoader(oldAttachmentConfig, newconfig, null, this))
            {
                m_AttachmentSlotAssetLoaderRecipe = recipe;
                return true;
            } 
            
            ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Recycle(recipe);
            return false;
        }

        /// <summary>
        /// Lets the behaviour refresh its cached child transforms once an attached effect's asset
        /// has loaded under it.
        /// </summary>
        private void OnAttachedEffectLoaded(GameObject go)
        {
            if (attachmentBehavior)
                attachmentBehavior.OnTransformHierarchyChange(go.transform);
        }

        /// <summary>
        /// The delayed coroutine is stopped first so it cannot touch m_AttachedEffects after the
        /// list is recycled; entries still at handle 0 were never spawned and are skipped.
        /// </summary>
        public void DestroyEffects()
        {
            if (m_DelayLoadEffectCoroutine != null)
            {
                CoroutineRunner.StopCoroutine(m_DelayLoadEffectCoroutine);
                m_DelayLoadEffectCoroutine = null;
            }
            if (m_AttachedEffects == null)
                return;

            var effectMgr = EffectSystemLocator.effectManager;
            for (int i = 0; i < m_AttachedEffects.Count; ++i)
            {
                var effect = m_AttachedEffects[i];
                if (effect.effectHandle > 0)
                    effectMgr.StopEffect(effect.effectHandle);
            }

            ListPool<EffectLoading>.Recycle(m_AttachedEffects);
            m_AttachedEffects = null;
        }

        /// <summary>
        /// With flag true, it plays the first placeholder effect ID from the GUI list when the
        /// stored layer is a 3D GUI layer, otherwise from the scene list, and parents it under the
        /// builder root. A null list or a missing config does nothing. With flag false, any playing
        /// placeholder is stopped and the handle is reset to 0.
        /// </summary>
        public void OnShowDownloadEffect(bool flag)
        {
            if (flag)
            {
                if (m_LoadingEffectHandle > 0)
                    return;

                if (currentAttachmentConfig == null)
                    return;

                int effectID = 0;
                List<int> effectList = null;
                if (SceneDefault.Is3DGUILayer(m_RendererLayer))
                {
                    effectList = currentAttachmentConfig.GetGUIPlaceHolder();
                }
                else
                {
                    effectList = currentAttachmentConfig.GetScenePlaceHolder();
                }

                if (effectList == null)
                    return;

                effectID = effectList[0];
                EffectObject effectObj;
                if (EffectSystemLocator.effectManager.PlayEffect(out effectObj, effectID, (byte)GameEffectMgr.DefaultEffectLODLevel, m_RendererLayer, eParticleLifeEndEvent.RemoveNode))
                {
                    m_LoadingEffectHandle = effectObj.Handle;
                    effectObj.transform.SetParent(m_ModelBuilder.transform, false);
                }
            }
            else
            {
                if (m_LoadingEffectHandle > 0)
                {
                    EffectSystemLocator.effectManager.StopEffect(m_LoadingEffectHandle);
                    m_LoadingEffectHandle = 0;
                }
            }
        }

        /// <summary>
        /// Empties the list now and lets GetMainRenderers_Internal rebuild it on next access.
        /// </summary>
        public void MarkRuntimeMainRendererListDirty()
        {
            m_RuntimeMainRendererList.Clear();
            m_RuntimeMainRendererListDirty = true;
        }

        //基础Slot的构造函数的职责是初始化基础数据
        //Slot的唯一标示是一个类型，类型在数组上表示位置，可以用来查找特定Slot
        //构造函数没有指定ModelBuilder，是因为实际上ModelBuilder的工作流程和Slot是反过来的
        //不是先有ModelBuilder然后再出现挂载点上新的Slot，而是现有Slot.然后为了管理，
        //找一个合适的好像颠倒了,ModelBuilder.AddAttachment()找到
        public AttachmentSlot(ActorModelBuilder actorBuilder, OnAttachmentSlotLoad cb, eBodyParts partID, string name, bool isRenderEnable, int rendererLayer, int rendererLOD, bool preloadExtendAnimations, string clockID, string materialKeyword)
        {
            // Only stores settings; no model, behaviour or renderer exists until a load completes.
            m_ModelBuilder = actorBuilder;
            FinishCallback = cb;
            BodyPartName = name;
            BodyPartID = partID;
            m_IsRenderEnable = isRenderEnable;
            m_RendererLayer = rendererLayer;
            m_RendererLOD = rendererLOD;
            m_PreloadExtendAnimations = preloadExtendAnimations;
            m_ClockID = clockID;
            m_MaterialKeyword = materialKeyword;
        }

        //负责loadslot逻辑中的实质的cleanup工作
        private void MarkRemoved_Impl()
        {
            CancelLoadings();
            DespawnObjects();
        }

        /// <summary>
        /// Unregisters from the builder's animator slots first. CancelLoadings and DespawnObjects
        /// then run with the pose pop enabled, and finally state and config are reset, so the slot
        /// can be loaded again from eNone.
        /// </summary>
        public void MarkRemoved()
        {
            m_ModelBuilder.RemoveAnimatorSlot(this);
            MarkRemoved_Impl();
            state = AttachmentState.eNone;
            currentAttachmentConfig = null;
        }

        /// <summary>
        /// Despawns the skin behaviour but leaves the skin animator control fields alone;
        /// DespawnSkinObjects clears those too.
        /// </summary>
        public void UnloadSkinAttachment()
        {
            if (skinAttachmentBehavior != null)
            {
                skinAttachmentBehavior.Despawn();
                skinAttachmentBehavior = null;
            }
        }

        protected void MarkStateActive()
        {
            // Runs while state is still eLoading. ApplyShader reads renderers through
            // GetMainRenderers_Internal, which has no state check, and ApplyTranformInfo needs
            // transform, which OnModelLoadFinish has set by now.
            RefreshProperty();

            state = AttachmentState.eActive;

            // Uses the _Internal path, which checks isRenderBodyReady, so the constructor keyword
            // is applied once the state is eActive.
            if (!string.IsNullOrEmpty(m_MaterialKeyword))
                SetMaterialKeyword_Internal(m_MaterialKeyword, true);
        }

        /// <summary>
        /// Popping the pose lets a lower-priority attachment's pose take over while this one is
        /// hidden; renderers are disabled only if the slot is eActive, but the flag is stored
        /// either way.
        /// </summary>
        public void MarkHide()
        {
            PopAnimatorPose();

            SetRendererEnable(false);
        }

        public void MarkShow()
        {
            PushAnimatorPose();

            SetRendererEnable(true);
        }

        /// <summary>
        /// The skin behaviour rebinds its skinned mesh bones and the main behaviour rebinds its
        /// hang nodes, both against the same finder; either one may be absent.
        /// </summary>
        public void RebindAllNodes(IHardPointFinder boneMap)
        {
            if (skinAttachmentBehavior != null)
            {//原来这里是用attachmentBehavior.UsingDualMesh来确定执行的，实际上血色外观的attachmentBehavior.UsingDualMesh可是true
                skinAttachmentBehavior.BindSkinnedMesh(boneMap);
            }

            if (attachmentBehavior != null)
            {
                attachmentBehavior.BindHangNodes(boneMap);
            }
        }

        /// <summary>
        /// Passes onDestroy true, so DespawnObjects skips PopAnimatorPose; it also does not
        /// unregister from the builder or change state, unlike MarkRemoved.
        /// </summary>
        public virtual void OnDestroy()
        {
            CancelLoadings();
            DespawnObjects(true);
        }

        /// <summary>
        /// findAll is accepted for the interface but the lookup goes to the main behaviour only.
        /// </summary>
        public virtual bool GetHardPoint(string name, out Transform node, bool findAll, bool logError)
        {
            if (!m_IsSkeleteonReady)
            {
                node = null;
                return false;
            }
            return attachmentBehavior.GetHardPoint(name, out node, logError);
        }

        protected void RefreshProperty()
        {
            ApplyShader();
            ApplyTranformInfo();
        }

        public void StartLoad(ConfigData.IAttachment newAttachmentConfig, bool preload = false)
        {
            bool result = false;
            // eNone starts a load whenever there is one to start. eActive and eLoading reload only
            // when the config ID differs, so asking again for the same ID is a no-op.
            switch (state)
            {
                case AttachmentState.eNone:
                    // The result of StartLoad_Impl decides whether the load below is started.
                    result = StartLoad_Impl(newAttachmentConfig, state, preload);
                    break;
                case AttachmentState.eActive:
                    if (GetID() != newAttachmentConfig.GetID())
                    {
                        result = StartLoad_Impl(newAttachmentConfig, state, preload);
                    }
                    break;
                case AttachmentState.eLoading:
                    // For example, loading ID 3 and asked for ID 4: CleanupLoading moves to eNone
                    // and clears the config, so StartLoad_Impl receives eNone and a null old
                    // config.
                    if (GetID() != newAttachmentConfig.GetID())
                    {
                        //程序要求状态与中心状态是匹配的
                        CleanupLoading();

                        result = StartLoad_Impl(newAttachmentConfig, state, preload);
                    }

                    break;
            }

            // Only a successful prepare reaches here; the recipe stored by StartLoad_Impl drives
            // the load from its coroutine, and its callbacks land in the On...LoadFinish methods.
            if (result)
            {
                HasError = false;
                state = AttachmentState.eLoading;
                currentAttachmentConfig = newAttachmentConfig;
                m_AttachmentSlotAssetLoaderRecipe.StartLoadCoroutine(this);
            }
        }

        /// <summary>
        /// The recipe is returned to the pool without being told anything else; the placeholder
        /// effect is stopped as well. Spawned objects and retained asset references stay until
        /// DespawnObjects.
        /// </summary>
        protected void CancelLoadings()
        {
            if (m_AttachmentSlotAssetLoaderRecipe != null)
            {
                ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Recycle(m_AttachmentSlotAssetLoaderRecipe);
                m_AttachmentSlotAssetLoaderRecipe = null;
            }

            if (m_LoadingEffectHandle > 0)
            {
                EffectSystemLocator.effectManager.StopEffect(m_LoadingEffectHandle);
                m_LoadingEffectHandle = 0;
            }
        }


        /// <summary>
        /// One Retain per call, so a reference added twice is retained twice and released twice in
        /// DespawnObjects.
        /// </summary>
        private void SetAssetRef(IAssetRef assetRef)
        {
            if (m_AssetRefList == null)
            {
                m_AssetRefList = ListPool<IAssetRef>.Get();
            }
            assetRef.Retain();
            m_AssetRefList.Add(assetRef);
        }

        /// <summary>
        /// Each main renderer gets the whole material array. The list is read without a state
        /// check, so only renderers collected after the last dirty mark are changed.
        /// </summary>
        public void OnMaterialLoadFinish(MaterialListAsset mat, IAssetRef assetRef)
        {
            SetAssetRef(assetRef);

            var rendererArray = GetMainRenderers_Internal();
            for (int j = 0; j < rendererArray.Count; ++j)
            {
                rendererArray[j].materials = mat.materials;
            }
        }

        public void OnMaterialLoadFinish(Material mat, IAssetRef assetRef)
        {
            SetAssetRef(assetRef);

            var rendererArray = GetMainRenderers_Internal();
            for (int j = 0; j < rendererArray.Count; ++j)
            {
                rendererArray[j].material = mat;
            }
        }

        /// <summary>
        /// Needs m_ActorAnimControl to exist, so this is expected after OnModelLoadFinish found a
        /// control on the model.
        /// </summary>
        public void OnAnimatorLoadFinish(RuntimeAnimatorController rac, IAssetRef assetRef)
        {
            SetAssetRef(assetRef);
            m_ActorAnimControl.SetRuntimeAnimatorController(rac);
        }

        /// <summary>
        /// With no hard point name or no node finder, the model goes under the builder root.
        /// Otherwise the named node is used, or the root if it is not found; for example, hard
        /// point "X" missing from the finder falls back to the root. Hang nodes are then bound
        /// whenever a finder exists.
        /// </summary>
        private void ReparentAttachmentBehavior()
        {
            string hpName = currentAttachmentConfig.GetHPName();
            if (string.IsNullOrEmpty(hpName) || m_NodeFinder == null)
            {
                attachmentBehavior.transform.SetParent(m_ModelBuilder.transform, false);
            }
            else
            {
                Transform hangnode;
                if (!m_NodeFinder.GetHardPoint(hpName, out hangnode, false, true))
                {
                    hangnode = m_ModelBuilder.transform;
                }

                attachmentBehavior.transform.SetParent(hangnode, false);
            }

            if (m_NodeFinder != null)
            {
                attachmentBehavior.BindHangNodes(m_NodeFinder);
            }
        }

        /// <summary>
        /// A null model is ignored. An existing behaviour is first offered to reparentCallback
        /// alongside the new one, then its pose is popped and it is despawned. The new model then
        /// becomes gameObject and transform, is reparented, any skin objects are dropped, and the
        /// slot registers or unregisters itself as an animator slot depending on whether the model
        /// carries a control.
        /// </summary>
        public void OnModelLoadFinish(GameObject loadedModel, AttachmentSlotAssetLoaderRecipe recipe, OnReparent reparentCallback = null)
        {
            if (loadedModel == null)
                return;

            var newAttachmentBehavior = loadedModel.GetComponent<AttachmentBehavior>();
            newAttachmentBehavior.CacheChildTransform();

            if (attachmentBehavior != null)
            {
                if( reparentCallback != null)
                {
                    reparentCallback(this, newAttachmentBehavior);
                }
                
                PopAnimatorPose();
                attachmentBehavior.Despawn();
                attachmentBehavior = null;
            }

            gameObject = loadedModel;
            transform = gameObject.transform;
            attachmentBehavior = newAttachmentBehavior;
            ReparentAttachmentBehavior();

            DespawnSkinObjects();

            if (attachmentBehavior.hasActorAnimControl)
            {
                m_ActorAnimControl = attachmentBehavior.GetComponent<IActorAnimControl>();
                m_ModelBuilder.AddAnimatorSlot(this);
                // hasActorAnimControl can be true while GetComponent finds nothing; the slot is
                // still registered with the builder in that case, but the flag stays false so
                // forwarders skip it.
                m_HasActorAnimControl = m_ActorAnimControl != null;
                if (m_HasActorAnimControl && m_PreloadExtendAnimations)
                    m_ActorAnimControl.PreloadExtendAnimations();
            }
            else
            {
                m_ActorAnimControl = null;
                m_HasActorAnimControl = false;
                m_ModelBuilder.RemoveAnimatorSlot(this);
            }
        }

        /// <summary>
        /// Any earlier skin objects are dropped first. A mesh without an AttachmentBehavior is
        /// logged and left unbound. Otherwise it is parented under the builder root, its skinned
        /// mesh is bound through m_BoneFinder, and its animator control is picked up if it has one.
        /// </summary>
        public void OnMeshLoadFinish(GameObject loadedMesh)
        {
            if (loadedMesh == null)
                return;

            DespawnSkinObjects();
            //非null肯定是DualMeshAttachmentBehavior
            this.skinAttachmentBehavior = loadedMesh.GetComponent<AttachmentBehavior>();
            if (skinAttachmentBehavior == null)
            {
                Debug.LogErrorFormat(CSTRING.GET_CN(34), loadedMesh.name);
                return;
            }

            this.skinAttachmentBehavior.transform.SetParent(modelBuilder.transform, false);
            this.skinAttachmentBehavior.BindSkinnedMesh(m_BoneFinder);

            if (this.skinAttachmentBehavior.hasActorAnimControl)
            {
                this.m_SkinActorAnimControl = this.skinAttachmentBehavior.gameObject.GetComponent<IActorAnimControl>();
                if (m_SkinActorAnimControl == null)
                {
                    m_HasSkinActorAnimControl = false;
                    return;
                }
                m_HasSkinActorAnimControl = true;
            }
        }

        /// <summary>
        /// Order matters: the recipe is released, the clock controller is applied to the model, the
        /// skeleton is flagged ready, and the slot becomes eActive before the pose is pushed and
        /// queued sprites are applied. FinishCallback comes last so it sees a fully active slot.
        /// </summary>
        public virtual void OnLoaderRecipeFinish(bool needToLoadModel)
        {
            ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Recycle(m_AttachmentSlotAssetLoaderRecipe);
            m_AttachmentSlotAssetLoaderRecipe = null;
            //设置加速系数
            if (!string.IsNullOrEmpty(m_ClockID))
            {
                TimeControllerUtils.SetTimeController(attachmentBehavior.gameObject, m_ClockID);
            }

            m_IsSkeleteonReady = true;

            MarkStateActive();
            PushAnimatorPose();
            FlushSprite2D();
            //Cost强时序
            FinishCallback(this, needToLoadModel);
        }

        //原来分一个常规DespawnSlot和下边多一个OnDestroy，参数onDestroy也是为了这个分支
        //问题在于DesapwnSlot实际上被OnModelLoadFinish调用和MarkRemoveAttachment调用，并且后者被Unload调用
        //（ModelBuilder.MarkRemoveAttachment()）导致attachment attachment被强行释放了一次
        //OnDestroy这个名称是不合理的，MonoBehavior的OnDestroy有不同的回调函数
        //OnDestroy 明显并为包含引用崩溃这一修改，因此这里默认设onDestroy为false
        protected void DespawnObjects(bool onDestroy = false)
        {
            // Effects and asset references go first, then animator controls and skin objects. The
            // main behaviour is despawned after its pose is popped, because the pop reads its
            // priority. Cached renderers, transform and gameObject are cleared last.
            DestroyEffects();

            if (m_AssetRefList != null)
            {
                for (int i = 0; i < m_AssetRefList.Count; ++i)
                {
                    m_AssetRefList[i].Release();
                }
                ListPool<IAssetRef>.Recycle(m_AssetRefList);
                m_AssetRefList = null;
            }
            m_HasActorAnimControl = false;
            m_ActorAnimControl = null;

            DespawnSkinObjects();

            if (attachmentBehavior)
            {
                if (!onDestroy)
                    PopAnimatorPose();

                attachmentBehavior.Despawn();
                attachmentBehavior = null;
            }

            m_IsSkeleteonReady = false;
            m_RuntimeMainRendererList.Clear();
            m_RuntimeMainRendererListDirty = false;
            transform = null;
            gameObject = null;
        }

        protected void DespawnSkinObjects()
        {
            // Flags are cleared before the skin behaviour is despawned so no forwarder drives a
            // control that is going away.
            m_HasSkinActorAnimControl = false;
            m_SkinActorAnimControl = null;
            this.UnloadSkinAttachment();
        }

        /// <summary>
        /// Running effect-spawning coroutine, or null when none is running; DestroyEffects stops
        /// it.
        /// </summary>
        protected Coroutine m_DelayLoadEffectCoroutine;
        /// <summary>
        /// Every entry starts with handle 0, and the coroutine fills handles in later, so
        /// DestroyEffects can run at any point during spawning.
        /// </summary>
        public void LoadEffect(List<ConfigData.strIntData> effectData)
        {
            m_AttachedEffects = ListPool<EffectLoading>.Get();
            for (int i = 0; i < effectData.Count; ++i)
            {
                m_AttachedEffects.Add(new EffectLoading() { data = effectData[i], effectHandle = 0 });
            }
            m_DelayLoadEffectCoroutine = CoroutineRunner.StartCoroutine(DelayLoadEffect_Impl());
        }

        /// <summary>
        /// Entries with effect ID 0 are skipped without waiting. An empty node name uses the slot
        /// root; otherwise a hard point is tried first and then a child path under the root, and
        /// the entry is skipped with an error if neither is found. Each spawned effect replaces its
        /// entry with its handle and is followed by a 0.3 second wait, so three effects spread over
        /// about 0.9 seconds.
        /// </summary>
        System.Collections.IEnumerator DelayLoadEffect_Impl()
        {
            Transform rootTransform = this.transform;
            var effectManager = EffectSystemLocator.effectManager;
            for (int i = 0; i < m_AttachedEffects.Count; ++i)
            {
                Transform nodeTransform = rootTransform;
                var data = m_AttachedEffects[i].data;
                if (data.ival != 0)
                {
                    if (!string.IsNullOrEmpty(data.sval))
                    {
                        if (!attachmentBehavior.GetHardPoint(data.sval, out nodeTransform, true))
                        {
                            nodeTransform = rootTransform.Find(data.sval);
                            if (nodeTransform == null)
                            {
                                Debug.LogErrorFormat("can not find node {0} from {1}", data.sval, rootTransform.name);
                                data.ival = 0;
                                continue;
                            }
                        }
                    }

                    EffectObject effect;
                    var effectInfo = effectManager.AllocEffectObject(data.ival, true, out effect);
                    if (effectInfo == null)
                    {
                        Debug.LogErrorFormat("DelayLoadEffect effect {0} not found", data.ival);
                        continue;
                    }

                    effect.transform.SetParent(nodeTransform, false);
                    effect.onAssetLoadFinishAction = OnAttachedEffectLoaded;
                    m_AttachedEffects[i] = new EffectLoading() { data = null, effectHandle = effect.Handle };
                    if (!EffectSystemLocator.effectManager.PlayEffect(effect, effectInfo, (byte)GameEffectMgr.DefaultEffectLODLevel, m_RendererLayer, eParticleLifeEndEvent.RemoveNode))
                    {
                        effect.onAssetLoadFinishAction = null;
                    }

                    yield return Yielders.GetWaitForSeconds(0.3f);
                }
            }

            m_DelayLoadEffectCoroutine = null;
        }

        public void RemoveCommonAttachments(List<int> componets)
        {
            for (int i = 0; i < componets.Count; ++i)
            {
                string commName = ActorModelBuilder.GetCommonPartName(i);
                modelBuilder.RemoveAttachment(commName);
            }
        }

        /// <summary>
        /// While loading, the request is queued, and a repeat for the same node just updates the
        /// queued asset names. Otherwise it is applied at once if a behaviour exists, and dropped
        /// if none does.
        /// </summary>
        public void Load2DSprite(string nodeName, string abName, string assetName)
        {
            if (isLoading)
            {
                m_SpriteInfos = m_SpriteInfos ?? new Dictionary<string, Sprite2DInfo>();
                Sprite2DInfo info;
                if (m_SpriteInfos.TryGetValue(nodeName, out info))
                {
                    info.abName = abName;
                    info.assetName = assetName;
                }
                else
                {
                    m_SpriteInfos.Add(nodeName, new Sprite2DInfo(nodeName, abName, assetName));
                }
            }
            else
            {
                if (attachmentBehavior != null)
                    DoLoad2DSprite(nodeName, abName, assetName);
            }
        }

        void DoLoad2DSprite(string nodeName, string abName, string assetName)
        {
            attachmentBehavior.LoadSprite(nodeName, abName, assetName);
        }

        /// <summary>
        /// The queue is cleared even when there is no behaviour, so requests queued for a load that
        /// produced no model are discarded.
        /// </summary>
        private void FlushSprite2D()
        {
            if (m_SpriteInfos != null && m_SpriteInfos.Count > 0)
            {
                if (attachmentBehavior != null)
                {
                    foreach (KeyValuePair<string, Sprite2DInfo> item in m_SpriteInfos)
                    {
                        Sprite2DInfo value = item.Value;
                        this.DoLoad2DSprite(value.nodeName, value.abName, value.assetName);
                    }
                }
                m_SpriteInfos.Clear();
            }
        }

        public bool isPreloadFinish
        {
            get;
            protected set;
        }
        /// <summary>
        /// Follows the same state rules as StartLoad, with the preload flag set on the recipe.
        /// </summary>
        public void PreLoad(ConfigData.IAttachment newconfig)
        {
            StartLoad(newconfig, true);
        }

        /// <summary>
        /// Only records completion; needToLoadModel is not used here.
        /// </summary>
        public void OnPreloadFinish(bool needToLoadModel)
        {
            isPreloadFinish = true;
        }

        #region IRenderer
        /// <summary>
        /// The empty list returned outside eActive is shared by every slot, so callers must not add
        /// to it.
        /// </summary>
        public List<Renderer> mainRenderers
        {
            get
            {
                if (!isRenderBodyReady)
                    return s_EmptyRendererList;
                return GetMainRenderers_Internal();
            }
        }

        /// <summary>
        /// Rebuilds at most once per dirty mark, appending into the cached list that
        /// MarkRuntimeMainRendererListDirty has already emptied.
        /// </summary>
        protected List<Renderer> GetMainRenderers_Internal()
        {
            if (m_RuntimeMainRendererListDirty)
            {
                m_RuntimeMainRendererListDirty = false;
                GetRenderers(m_RuntimeMainRendererList);
            }

            return m_RuntimeMainRendererList;
        }

        /// <summary>
        /// Appends without clearing: the main behaviour's renderers first, then the skin
        /// behaviour's.
        /// </summary>
        void GetRenderers(List<Renderer> renderers)
        {
            attachmentBehavior.GetRenderers(renderers);

            if (skinAttachmentBehavior)
                skinAttachmentBehavior.GetRenderers(renderers);
        }

        /// <summary>
        /// The layer is always stored, so SetVisible and shadow toggling later restore to it, but
        /// it is applied to renderer objects only when the slot is eActive.
        /// </summary>
        public void SetRendererLayer(int layer)
        {
            m_RendererLayer = layer;
            if (!isRenderBodyReady)
                return;

            SetRendererLayer_Internal(layer);
        }

        void SetRendererLayer_Internal(int layer)
        {
            var rendererArray = mainRenderers;
            for (int i = 0; i < rendererArray.Count; ++i)
            {
                rendererArray[i].gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Enables or disables the renderer components themselves, without changing their layer.
        /// </summary>
        public void SetRendererEnable(bool rendererEnabled)
        {
            m_IsRenderEnable = rendererEnabled;
            if (!isRenderBodyReady)
                return;

            var rendererArray = mainRenderers;
            for (int i = 0; i < rendererArray.Count; ++i)
                rendererArray[i].enabled = rendererEnabled;
        }

        public void SetSortingLayer(int sortingLayerId)
        {
            m_SortingLayer = sortingLayerId;
            if (!isRenderBodyReady)
                return;

            SetSortingLayer_Intenal(sortingLayerId);
        }

        public void SetOrderInLayer(int orderInLayer)
        {
            m_OrderInLayer = orderInLayer;
            if (!isRenderBodyReady)
                return;

            SetOrderInLayer_Intenal(orderInLayer);
        }

        void SetSortingLayer_Intenal(int sortingLayerId)
        {
            var rendererArray = mainRenderers;
            for (int i = 0; i < rendererArray.Count; ++i)
                rendererArray[i].sortingLayerID = sortingLayerId;
        }

        void SetOrderInLayer_Intenal(int orderInLayer)
        {
            var rendererArray = mainRenderers;
            for (int i = 0; i < rendererArray.Count; ++i)
                rendererArray[i].sortingOrder = orderInLayer;
        }

        public void EnableRuntimeShadow(bool cast, bool isLoadCallback)
        {
            if (!isRenderBodyReady)
                return;

            EnableRuntimeShadow_Impl(cast, isLoadCallback);
        }

        /// <summary>
        /// Turning shadow off restores every renderer to the stored layer if it is not negative.
        /// Turning it on moves renderers whose shadowCastingMode is On to the shadow-cast layer and
        /// the rest to the stored layer. isLoadCallback is not used here.
        /// </summary>
        void EnableRuntimeShadow_Impl(bool cast, bool isLoadCallback)
        {
            if (!cast)
            {
                if (m_RendererLayer >= 0)
                    SetRendererLayer_Internal(m_RendererLayer);
                return;
            }

            var rendererArray = mainRenderers;
            for (int i = 0; i < rendererArray.Count; ++i)
            {
                var r = rendererArray[i];
                if (r.shadowCastingMode == UnityEngine.Rendering.ShadowCastingMode.On)
                    r.gameObject.layer = SceneDefault.LAYER_SHADOWCAST;
                else
                    r.gameObject.layer = m_RendererLayer;
            }
        }

        /// <summary>
        /// Both behaviours are asked to restore their renderers, but only while the slot is
        /// eActive.
        /// </summary>
        public void RestoreMaterial()
        {
            if (!isRenderBodyReady)
                return;

            if (attachmentBehavior)
                attachmentBehavior.RestoreRenderers(true);

            if (skinAttachmentBehavior)
                skinAttachmentBehavior.RestoreRenderers(true);
        }

        public void SetMaterialKeyword(string keyword, bool flag)
        {
            if (!isRenderBodyReady)
                return;

            SetMaterialKeyword_Internal(keyword, flag);
        }

        /// <summary>
        /// Also checks isRenderBodyReady, so MarkStateActive calls it only after setting eActive.
        /// </summary>
        public void SetMaterialKeyword_Internal(string keyword, bool flag)
        {
            if (!isRenderBodyReady)
                return;

            attachmentBehavior.SetMaterialKeyword(keyword, flag);

            if (skinAttachmentBehavior)
                skinAttachmentBehavior.SetMaterialKeyword(keyword, flag);
        }

        /// <summary>
        /// Renderers destroyed since they were collected compare as false under Unity's object
        /// check and are skipped; outside eActive the list is empty and the callback never runs.
        /// </summary>
        public void SetRendererProperty(System.Action<Renderer> callback)
        {

            int count = mainRenderers.Count;
            var rendererArray = mainRenderers;
            for (int i = 0; i < count; ++i)
            {
                if (rendererArray[i])
                    callback(rendererArray[i]);
            }
        }

        /// <summary>
        /// Has no state check and calls attachmentBehavior directly, so a loaded behaviour is
        /// needed.
        /// </summary>
        public void SetRendererPropertyBlock(MaterialPropertyBlock mpb)
        {
            attachmentBehavior.SetRendererPropertyBlock(mpb);
            if (skinAttachmentBehavior)
                skinAttachmentBehavior.SetRendererPropertyBlock(mpb);
        }

        /// <summary>
        /// Shared by every slot and returned outside eActive.
        /// </summary>
        static List<Renderer> s_EmptyRendererList = new List<Renderer>();

        #endregion

        #region INodeFinder

        /// <summary>
        /// Looks on this slot's own behaviour first, without logging a miss, then falls back to the
        /// builder's main slot with the caller's findAll and logError.
        /// </summary>
        protected struct NodeFinder : IHardPointFinder
        {
            internal AttachmentSlot m_Owner;
            internal ActorModelBuilder m_Builder;
            public bool GetHardPoint(string name, out Transform node, bool findAll, bool logError)
            {
                if (m_Owner.attachmentBehavior.GetHardPoint(name, out node, false))
                    return true;

                return m_Builder.mainSlot.GetHardPoint(name, out node, findAll, logError);
            }
        }

        #endregion

        #region IBoneMap

        /// <summary>
        /// Searches only this slot's own behaviour.
        /// </summary>
        protected struct BoneFinder : IHardPointFinder
        {
            internal AttachmentSlot m_Owner;
            public bool GetHardPoint(string name, out Transform node, bool findAll, bool logError)
            {
                return m_Owner.attachmentBehavior.GetHardPoint(name, out node, logError);
            }
        }

        #endregion

        #region Config

        /// <summary>
        /// Reading Renderer.material gives each renderer its own material instance, so the shader
        /// and config values are applied per renderer.
        /// </summary>
        private static void SetupShader(List<Renderer> rendererArray, ConfigData.shaderconfig sc)
        {
            for (int j = 0; j < rendererArray.Count; ++j)
            {
                var shader = ShaderManager.Find(sc.name);
                var mt = rendererArray[j].material;
                mt.shader = shader;
                sc.Apply(mt);
            }
        }


        /// <summary>
        /// An empty shader name leaves materials untouched; a name missing from the common config
        /// is logged and nothing changes.
        /// </summary>
        protected void ApplyShader()
        {
            string shaderName = currentAttachmentConfig.GetShaderName();

            if (!string.IsNullOrEmpty(shaderName))
            {
                var sc = CommonConfigModel.GetShader(shaderName);
                if (sc != null)
                {
                    SetupShader(GetMainRenderers_Internal(), sc);
                }
                else
                {
                    Debug.LogError("unable to find shader : " + shaderName);
                }
            }
        }

        /// <summary>
        /// Each non-null list supplies its first three values as x, y, z; a null list leaves that
        /// part of the local transform as it is. For example, a rotation of 0, 90, 0 turns the
        /// model a quarter turn about Y.
        /// </summary>
        protected void ApplyTranformInfo()
        {
            List<float> data = currentAttachmentConfig.GetPosition();
            if (data != null)
            {
                transform.localPosition = new Vector3(data[0], data[1], data[2]);
            }

            data = currentAttachmentConfig.GetRotation();
            if (data != null)
            {
                transform.localRotation = Quaternion.Euler(new Vector3(data[0], data[1], data[2]));
            }

            data = currentAttachmentConfig.GetScale();
            if (data != null)
            {
                transform.localScale = new Vector3(data[0], data[1], data[2]);
            }
        }

        #endregion

        #region Visible

        /// <summary>
        /// Starts false, so a first SetVisible(false) does nothing while a first SetVisible(true)
        /// applies the stored layer.
        /// </summary>
        protected bool m_IsVisible;

        /// <summary>
        /// 矫正：这个接口就是用来设置挂点的显示与隐藏的，IsActive这个名称命不合意，和unity的定义冲突
        /// 历史上仅从脚本上做yasuo，低效，真正可以优化的方式是通过N个renderer的visible属性(通过设置layer实现)
        /// 这个接口历史上应该保留的，粗糙修改过程可能改错了
        /// </summary>
        public void SetVisible(bool flag)
        {
            // Only a change of the flag does anything. False moves renderers to the invisible
            // layer and true restores the stored layer.
            if (m_IsVisible == flag)
                return;

            m_IsVisible = flag;
            // Hiding uses the invisible layer instead of disabling renderers, so m_IsRenderEnable
            // is untouched; it also has no state check, so outside eActive the renderer list is
            // empty and only the flag changes.
            SetRendererLayer_Internal(flag ? m_RendererLayer : SceneDefault.LAYER_INVISIBLE);
        }
        #endregion

        /// <summary>
        /// Holds config data until the effect is spawned, then a null data and the effect handle.
        /// </summary>
        public struct EffectLoading
        {
            public ConfigData.strIntData data;
            public int effectHandle;
        }

        public delegate void AttachedEffectLoadedDelegate(Transform t);

        /// <summary>
        /// A class rather than a struct, so a queued entry updated through TryGetValue changes the
        /// instance held in the dictionary.
        /// </summary>
        public class Sprite2DInfo
        {
            public string nodeName;
            public string abName;
            public string assetName;
            public Sprite2DInfo(string node, string ab, string asset)
            {
                nodeName = node;
                abName = ab;
                assetName = asset;
            }
        }
    }
}
