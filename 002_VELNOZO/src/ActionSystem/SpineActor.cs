/*
 * Loads a Spine character body from configuration and assembles it. The body and its component
 * skins load as asynchronous SkinReq requests, and once all of them report back, BuildBody creates
 * the skeleton component and merges the skins into one. Most setters only record their value in a
 * field when no skeleton exists yet, so BuildBody can replay the stored state afterwards:
 * animation state, flip, color, fade, shadow, slot effects, slot images, attachment replacements
 * and hidden slots. The actor can own a mount SpineActor, which its root follows every Update, and
 * follow actors, which are child SpineActors pinned to bones. Tint, fade-in and flash values are
 * interpolated per frame and pushed through one MaterialPropertyBlock. RecycleSelf returns
 * everything to defaults so the object can be pooled and reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Events;
using ActorSystem;
using ConfigData;
using AssetBundleSystem;
using Framework;
using EntitySystem;
using DG.Tweening;
using SpineSurport;
using CustomShaders;
using Spine.Unity;
using TMPro;
using DorvaZo;


namespace ActionSystem
{
    /// <summary>
    /// A pooled MonoBehaviour actor: OnRespawn and OnRecycle are its IActor hooks, and LoadBody or
    /// GUILoadBody starts each new body. The same class is also added as a child component to act
    /// as a mount or as a follow actor.
    /// </summary>
    public class SpineActor : MonoBehaviour, IActor
    {
        /// <summary>
        /// Concrete Spine component of the current skeleton. CreateSpineComponent also stores it in
        /// m_IAnimationState, m_ISkeleton and m_SkeletonTransform, and DestroySkeleton nulls all of
        /// them together, so a null m_ISkeleton is the usual test for "no skeleton built".
        /// </summary>
        private SkeletonAnimation m_SkeletonAnimation;
        protected IAnimationStateComponent m_IAnimationState;
        protected ISkeletonComponent m_ISkeleton;
        protected Transform m_SkeletonTransform;
        protected Transform m_RootTransform;
        protected MeshRenderer m_MeshRenderer;
        protected MeshFilter m_MeshFilter;
        /// <summary>
        /// Hit-test polygons, created lazily by the first RayHit or RayHitPerspective call from the
        /// skeleton's pose at that moment, and dropped by DestroySkeleton.
        /// </summary>
        protected Spine.SkeletonBounds m_SkeletonBounds;
        /// <summary>
        /// Track entry returned for the current state. TrackEntryDelegate compares completions
        /// against it, so the Complete event of an entry that a newer SetAnimationState call has
        /// replaced is ignored.
        /// </summary>
        protected Spine.TrackEntry m_CurTrackEntry;

        protected CullableObject m_CullableObject;
        protected SortingGroup m_SortingGroup;
        /// <summary>
        /// Sort key base computed by ComputerSortIndex from the sorting layer value and sorting
        /// order; GetSortID then subtracts a y-position term from it.
        /// </summary>
        protected int m_SortIndex;
        private MaterialPropertyBlock m_MaterialPropertyBlock;

        /// <summary>
        /// When set, StartLoadMain and AddAttachmentSkinReq load the s_spineAb asset name from
        /// config instead of spineAb, provided that name is not empty.
        /// </summary>
        protected bool m_IsSmall = false;

        public Transform ModelRoot { get; private set; }

        protected bool m_FlipX = false;
        public Transform RootTransform { get { return m_RootTransform; } }
        public virtual SkeletonGraphic skeletonGraphic { get { return null; } }
        /// <summary>
        /// Hit and gizmo rectangle width in local units, set in StartLoadMain as config size[0]
        /// times m_Scale (or m_Scale alone when no size is configured).
        /// </summary>
        private float m_Width = 1.0f;
        private float m_Height = 1.0f;
        /// <summary>
        /// Uniform scale applied to m_RootTransform; 0.4 is the default restored by OnRespawn and
        /// RecycleSelf.
        /// </summary>
        private float m_Scale = 0.4f;
        private Vector3 m_HudOffset = Vector3.zero;
        private Vector3 m_BottomHudOffset = Vector3.zero;
        protected bool m_FlipY = false;
        /// <summary>
        /// Fade-in duration for the next build. A positive value makes BuildBody fade alpha from 0
        /// to 1 once and then sets it to -1, so later rebuilds appear without fading.
        /// </summary>
        protected float m_FadeInTime = 0;
        private ConfigData.dbbodyconfig m_BodyCfg = null;

        /// <summary>
        /// Request for the main body skeleton. Its Data is read by BuildBody and by later error
        /// messages, so it must stay alive until ReleaseSkinReq.
        /// </summary>
        protected SpineSurport.SkinReq m_BodySkinReq = null;
        protected List<SpineSurport.SkinReq> m_AttachSkinReqs = new List<SpineSurport.SkinReq>();
        /// <summary>
        /// Count of component requests that have reported back, successful or failed; BuildBody
        /// runs when it reaches the number of queued requests.
        /// </summary>
        private int m_AttachSkinReqFinishNun = 0;
       
        /// <summary>
        /// One-shot completion callback. Every path that invokes it clears the field first, so a
        /// callback that starts another load can set a new callback without losing it.
        /// </summary>
        private System.Action m_OnLoadFinish = null;

        private bool m_ShowShadow = false;
        private ShadowNode m_ShadowNode;
        private dbanimationstate m_CurState = null;
        protected int m_StateID = 0;
        /// <summary>
        /// State entered when the current state's track completes; -1 means no follow-up state.
        /// </summary>
        protected int m_LeaveStateID = -1;
        protected bool m_FreezeAnimation = false;
        protected float m_AnimationSpeed = 1.0f;
        private UnityAction<int> m_OnStateFinish = null;

        /// <summary>
        /// Static ZTest compare-function values. m_ZTest is compared against s_shaderTypeLessEqual
        /// to decide whether material changes must be patched and against s_shaderTypeAlways by
        /// follow actors to copy the shader type.
        /// </summary>
        [AppDataModelOption]
        public static int s_shaderTypeLessEqual { get; set; } = (int)CompareFunction.LessEqual;
        [AppDataModelOption]
        public static int s_shaderTypeAlways { get; set; } = (int)CompareFunction.Always;
        protected int m_ZTest = s_shaderTypeLessEqual;
        /// <summary>
        /// Render queue written to every material by UpdateZTestMode; SetShaderType switches
        /// between 2550 and the Transparent queue.
        /// </summary>
        protected int m_RenderQueue = 2550;

        /// <summary>
        /// When false, RayHit and RayHitPerspective return false at once, without testing the mount
        /// either.
        /// </summary>
        protected bool m_EnableRayHit = true; // 特殊情况会关闭射线选中

        /// <summary>
        /// Flash strength interpolated by Twinkle; Update pushes its value to the flash shader
        /// property whenever it changes.
        /// </summary>
        LerpDataEx<float> m_Slash2 = new LerpDataEx<float>(1.0f, 1.0f, new LerpData<float>.LerpCombine(Mathf.Lerp));
        private Color m_SlashColor = Color.white;

        /// <summary>
        /// Tint color driven by SetColor and FadeToColor; DoUpdateColor multiplies its alpha by
        /// m_FadeInAlpha before sending it to the shader.
        /// </summary>
        protected LerpDataEx<Color> m_UnityColor = new LerpDataEx<Color>(Color.white, Color.white, new LerpData<Color>.LerpCombine(Color.Lerp));
        protected LerpDataEx<float> m_FadeInAlpha = new LerpDataEx<float>(1.0f, 1.0f, new LerpData<float>.LerpCombine(Mathf.Lerp));

        /// <summary>
        /// Handles of effects started with autoRemove, created on first use; RemoveEffectHandle
        /// stops all of them during RecycleSelf.
        /// </summary>
        List<int> m_EffectHandle = null;
        /// <summary>
        /// Bone-attached effect requests keyed by their own ID. They survive skeleton rebuilds:
        /// ReplaySlotEffect restarts every entry after each BuildBody.
        /// </summary>
        protected Dictionary<int, ActorSystem.SlotEffectInfo> m_SlotEffectInfo = new Dictionary<int, ActorSystem.SlotEffectInfo>();
        /// <summary>
        /// Bone follower objects keyed by bone name. They are children of the skeleton object, so
        /// ReplaySlotEffect clears this map before replaying on a new skeleton.
        /// </summary>
        protected Dictionary<string, Transform> m_FollowerTransform = new Dictionary<string, Transform>();
        /// <summary>
        /// Slot name to slot lookup for the current skeleton, filled lazily by BuildSlotMap and
        /// cleared by DestroySkeleton so it never points into a destroyed skeleton.
        /// </summary>
        protected Dictionary<string, Spine.Slot> m_SlotMap = new Dictionary<string, Spine.Slot>();

        /// <summary>
        /// Asset bundle priority passed to every request; GUILoadBody and RecycleSelf set it to the
        /// UI priority option.
        /// </summary>
        protected AssetBundleSystem.Loader.eABLoadPriority m_ABLoadPriority = AssetBundleSystem.Loader.eABLoadPriority.Max_Priority;
        [AppDataModelOption]
        public static int s_UISpineLoadPriority { get; set; } = (int)AssetBundleSystem.Loader.eABLoadPriority.Hight_Priority;
        private Tweener m_Tweener;

        /// <summary>
        /// Slots hidden by HideSlot. The names are kept so DoHideSlots can clear the same
        /// attachments again after each rebuild.
        /// </summary>
        protected List<string> m_HideSlotNames = new List<string>();

        protected bool m_ForceUpdateCol = false;

        /// <summary>
        /// Update mode the Spine component uses while its renderer is not visible; copied to each
        /// new component and to the mount.
        /// </summary>
        protected UpdateMode m_InvisbleUpdateMode;

        /// <summary>
        /// Light registration record handed to CustomLightManager; its guid stays -1 while nothing
        /// is registered.
        /// </summary>
        DorvaZo.ActorLightInfo m_lightData = new DorvaZo.ActorLightInfo();
        protected bool m_EnableLight = true;
        /// <summary>
        /// Light data ID that, when not empty, RegisterLight uses instead of the body config's
        /// simLightID.
        /// </summary>
        protected string m_simLightID = string.Empty;

        /// <summary>
        /// ModelRoot is this object's own transform, set before any load can run.
        /// </summary>
        private void Awake()
        {
            ModelRoot = transform;
        }

        /// <summary>
        /// Gray mode flag, reapplied to the skeleton by BuildBody and passed on to the mount.
        /// </summary>
        protected bool m_Gray = false;

        // 挂载信息
        protected SpineActor m_MountActor;
        /// <summary>
        /// True between a completed mount load and UnMount; UpdateMount only moves the root while
        /// it is set.
        /// </summary>
        protected bool m_IsMounting = false;
        /// <summary>
        /// Name of the bone on the mount that this actor sits on; empty means the mount's root
        /// transform is used.
        /// </summary>
        protected string m_MountHP;
        protected Vector3 m_MountOffset;
        protected System.Action m_OnMountFinish;
        protected Transform m_MountHpTransform = null;
        /// <summary>
        /// Mount bone found from m_MountHP; UpdateMount converts its world position each frame.
        /// </summary>
        protected Spine.Bone m_HpBone;

        /// <summary>
        /// Slot names passed to SeparatorSkeleton so the skeleton renders in separate parts; stored
        /// so DoMount can apply them after the mount loads.
        /// </summary>
        protected string[] m_SeparatorSlotNames = new string[0];
        protected int m_SeparatorOrtingOrderIncreament = 5;

        /// <summary>
        /// Pending or applied slot image requests by slot name, created on the first
        /// ChangeSlotImage call with an icon.
        /// </summary>
        protected Dictionary<string, SpineSurport.RegionAttachmentReq> m_ImageDisplayDataReqs;
        protected int m_SeparatorBaseSortingOrder = 0;
        /// <summary>
        /// Attachment replacement requests by slot name. A later call for the same slot reuses the
        /// entry, so each slot has at most one request.
        /// </summary>
        public Dictionary<string, ReplaceAttachmentReq> m_ReplaceAttachmentReqs = new Dictionary<string, ReplaceAttachmentReq>();
        /// <summary>
        /// Child skeletons by the slot name they attach to; they mirror color and, unless they
        /// listen to animation events, animation state.
        /// </summary>
        protected Dictionary<string, FollowSpineActor> m_FollowActors = new Dictionary<string, FollowSpineActor>();

        /// <summary>
        /// Per-frame work runs only while a skeleton exists: the mount position is followed first,
        /// then the flash value is pushed when it changes, then tint and fade are updated.
        /// </summary>
        void Update()
        {
            if (m_ISkeleton != null)
            {
                float deltaTime = Time.deltaTime;
                UpdateMount();

                if (m_Slash2.Update(deltaTime))
                {
                    FlushSlashProperty();
                }
                UpdateColor(deltaTime);
            }
        }

        private void OnEnable()
        {
            // Registers again after OnDisable removed the light entry; RegisterLight itself does
            // nothing until a body config exists.
            if (m_MeshRenderer != null)
            {
                RegisterLight(m_MeshRenderer);
            }
        }

        private void OnDisable()
        {
            UnregsterLight();
        }

        void OnDestroy()
        {
            UnregsterLight();
        }

        public int StateID
        {
            get { return m_StateID; }
        }
        public float AnimationSpeed
        {
            get { return m_AnimationSpeed; }
        }

        private void StartLoadMain(int mainSkinID, int[] attachSkins)
        {
            // Reads the body config, sizes and scales the root, queues component requests and
            // starts the body request; results arrive in OnBodyLoadFinish. Example: size [2, 3]
            // with scale 0.4 gives width 0.8 and height 1.2.
            m_BodyCfg = DragonBonesConfig.Instance().GetDBBodyConfig(mainSkinID);
            if (m_BodyCfg != null)
            {
                if (m_BodyCfg.size != null)
                {
                    m_Width = m_BodyCfg.size[0] * m_Scale;
                    m_Height = m_BodyCfg.size[1] * m_Scale;
                }
                else
                {
                    m_Width = m_Scale;
                    m_Height = m_Scale;
                }

                // Requires CreateRoot to have run; LoadBody calls it first for this reason.
                m_RootTransform.localScale = Vector3.one * m_Scale;

                // HUD offsets depend on both m_BodyCfg and m_Scale, so they are refreshed only
                // after both are set.
                FlushHudOffset();

                string assetName = (m_IsSmall && !string.IsNullOrEmpty(m_BodyCfg.s_spineAb)) ? m_BodyCfg.s_spineAb : m_BodyCfg.spineAb;
                m_BodySkinReq = new SpineSurport.SkinReq(mainSkinID, m_BodyCfg.spineSkins, assetName, this.OnBodyLoadFinish, m_ABLoadPriority);

                // With noCmp set, neither the caller's attachSkins nor the configured cmps are
                // loaded, and passing attachSkins only logs an error.
                if (!m_BodyCfg.noCmp)
                {
                    if (attachSkins != null)
                    {
                        for (int i = 0; i < attachSkins.Length; i++)
                        {
                            int subSkinID = attachSkins[i];
                            AddAttachmentSkinReq(subSkinID);
                        }
                    }

                    List<int> cmpIDS = m_BodyCfg.cmps;
                    if (cmpIDS != null)
                    {
                        for (int i = 0; i < cmpIDS.Count; i++)
                        {
                            int subSkinID = cmpIDS[i];
                            AddAttachmentSkinReq(subSkinID);
                        }
                    }
                }
                else
                {
                    if (attachSkins != null && attachSkins.Length > 0)
                    {
                        Debug.LogError(string.Format("spine身体{0}不接受组件", m_BodyCfg.id));
                    }
                }

                // Component requests are only queued above, never started. The body starts last,
                // so when OnBodyLoadFinish runs the list is complete, and the components are
                // started only after the body has loaded.
                m_BodySkinReq.Start();
            }
            else
            {
                Debug.LogError(string.Format("spine身体配置：【{0}】不存在", mainSkinID));
            }
        }

        protected void AddAttachmentSkinReq(int subSkinID)
        {
            // Queues one component request without starting it; StartLoadAttachSkins starts the
            // whole list after the body loads. Components with no configured skin names, or with
            // no config, are logged and skipped, so they never count toward completion.
            dbcomponentcfg componentCfg = DragonBonesConfig.Instance().GetDBComponentcfg(subSkinID);
            if (componentCfg != null)
            {
                if (componentCfg.spineSkins != null && componentCfg.spineSkins.Count > 0)
                {
                    string assetName = (m_IsSmall && !string.IsNullOrEmpty(componentCfg.s_spineAb)) ? componentCfg.s_spineAb : componentCfg.spineAb;
                    SpineSurport.SkinReq subSkinReq = new SpineSurport.SkinReq(subSkinID, componentCfg.spineSkins, assetName, componentCfg.followSlot, componentCfg.cmpRootBone, this.OnAttachSkinFinish, m_ABLoadPriority);
                    m_AttachSkinReqs.Add(subSkinReq);
                }
                else
                {
                    Debug.LogError(string.Format("spine组件{0}没有配置SpineSkin", componentCfg.id));
                }
            }
            else
            {
                Debug.LogError(string.Format("spine组件配置：【{0}】不存在", subSkinID));
            }
        }

        protected void OnBodyLoadFinish(SpineSurport.SkinReq skinReq)
        {
            // A loaded body moves on to the component requests. A failed body still fires and
            // clears the completion callback, so the caller is told the load ended even though no
            // skeleton will be built.
            if (skinReq.Data != null)
            {
                StartLoadAttachSkins();
            }
            else
            {
                System.Action onLoadFinish = m_OnLoadFinish;
                m_OnLoadFinish = null;
                onLoadFinish?.Invoke();
                Debug.LogError(string.Format("加载皮肤{0} {1} 失败", skinReq.AssetAbName, skinReq.SkinNames));
            }
        }

        private void StartLoadAttachSkins()
        {
            // With no components queued the body can be built at once; otherwise BuildBody waits
            // for the last OnAttachSkinFinish.
            if (m_AttachSkinReqs.Count <= 0)
            {
                BuildBody();
            }
            else
            {
                for (int i = 0; i < m_AttachSkinReqs.Count; i++)
                {
                    m_AttachSkinReqs[i].Start();
                }
            }
        }

        protected void OnAttachSkinFinish(SpineSurport.SkinReq skinReq)
        {
            // Failures are counted too, so one missing component cannot stall the build. Example:
            // three requests with one failure build on the third callback, and BuildBody skips the
            // failed one because its Data is null.
            m_AttachSkinReqFinishNun++;
            if (skinReq.Data == null)
            {
                Debug.LogError(string.Format("加载皮肤{0} {1} 失败", skinReq.AssetAbName, skinReq.SkinNames));
            }

            if (m_AttachSkinReqFinishNun >= m_AttachSkinReqs.Count)
            {
                BuildBody();
            }
        }

        protected virtual void CreateRoot()
        {
            // Built once per actor. The "Root" child carries the SortingGroup and the scale, and
            // the skeleton object, follow actors and mount offset all hang off it.
            if (m_RootTransform == null)
            {
                GameObject rootObj = new GameObject("Root");
                m_RootTransform = rootObj.transform;
                m_RootTransform.SetParent(transform, false);
                m_SortingGroup = rootObj.AddComponent<SortingGroup>();
                this.ComputerSortIndex();
            }
        }

        protected virtual void CreateSpineComponent(Spine.Unity.SkeletonDataAsset skeletonDataAsset)
        {
            // Any previous skeleton is destroyed first, so event and material hooks are never
            // attached twice.
            DestroySkeleton();
            m_SkeletonAnimation = SkeletonAnimation.NewSkeletonAnimationGameObject(skeletonDataAsset);
            m_IAnimationState = m_SkeletonAnimation;
            m_SkeletonAnimation.updateWhenInvisible = m_InvisbleUpdateMode;
            m_ISkeleton = m_SkeletonAnimation;
            m_SkeletonTransform = m_SkeletonAnimation.transform;
            m_SkeletonTransform.SetParent(m_RootTransform, false);
            // Initialize(false) sets up the skeleton without overwriting it, so the skin and
            // animation applied afterwards by BuildBody take effect.
            m_SkeletonAnimation.Initialize(false);

            m_MeshRenderer = m_SkeletonTransform.GetComponent<MeshRenderer>();

            // Lighting is registered only after m_MeshRenderer has been read, because
            // RegisterLight needs the renderer's material.
            if (m_EnableLight)
            {
                this.RegisterLight(m_MeshRenderer);
            }

            m_SkeletonAnimation.OnMaterialChange += new Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate(OnMaterailChange);
            // A renderer that starts out invisible gets the invisible update mode right away
            // instead of waiting for a visibility change.
            if (!m_MeshRenderer.isVisible)
            {
                m_SkeletonAnimation.UpdateMode = m_InvisbleUpdateMode;
            }
            StartCheckCulling(m_MeshRenderer);
        }

        private void UpdateZTestMode()
        {
            // Renderer.materials hands out per-renderer material instances, so the ZTest and
            // render queue written here affect only this actor's renderer.
            if (m_MeshRenderer != null)
            {
                for (int i = 0; i < m_MeshRenderer.materials.Length; i++)
                {
                    if (m_MeshRenderer.materials[i])
                    {
                        m_MeshRenderer.materials[i].SetFloat(ShaderHelper.propID_ZTest, m_ZTest);
                        m_MeshRenderer.materials[i].renderQueue = m_RenderQueue;
                    }
                }
            }
        }

        private void OnMaterailChange(SkeletonRenderer skeletonRenderer)
        {
            // Spine can swap the renderer's materials (for example on attachment changes), which
            // would lose the patched values. They are written again only while m_ZTest differs
            // from the LessEqual default, and the render queue is rewritten together with it.
            if (s_shaderTypeLessEqual != m_ZTest)
            {
                UpdateZTestMode();
            }
        }

        protected virtual void SetupSpine()
        {
            // Runs last in BuildBody, after the completion callback, so slots hidden before or
            // during loading end up empty.
            DoHideSlots();
        }
        #region 身体加载

        /// <summary>
        /// 添加皮肤
        /// </summary>
        /// <param name="newSkin"></param>
        /// <param name="attachSkin"></param>
        /// <param name="slotMap"></param>
        /// <param name="showError"></param>
        protected void AddSkin(Spine.Skin newSkin, Spine.Skin attachSkin, Dictionary<string, Spine.Slot> slotMap, bool showError, Spine.SkeletonData sourceData)
        {
            // 添加骨骼
            foreach (Spine.BoneData bone in attachSkin.Bones)
            {
                // Several skins can share bones and constraints; the Contains checks keep each one
                // in the merged skin's lists only once.
                if (!newSkin.Bones.Contains(bone))
                {
                    newSkin.Bones.Add(bone);
                }
            }
            // 添加骨骼约束
            foreach (Spine.ConstraintData cons in attachSkin.Constraints)
            {
                if (!newSkin.Constraints.Contains(cons))
                {
                    newSkin.Constraints.Add(cons);
                }
            }

            // 遍历图片
            foreach (Spine.Skin.SkinEntry entry in attachSkin.GetAttachments())
            {
                // Entries whose slot name has no slot in the body skeleton are skipped without an
                // error.
                Spine.Slot matchingSlot = null;

                // 设置装载
                if (slotMap.TryGetValue(sourceData.Slots.Items[entry.SlotIndex].Name, out matchingSlot))
                {
                    // The slot is found by the name of the entry's slot in its own skeleton, and the
                    // index comes from the body skeleton, so component attachments land on the body's
                    // slots under their own attachment names.
                    newSkin.SetAttachment(matchingSlot.Data.Index, entry.Name, entry.Attachment);
                }
            }
        }

        /// <summary>
        /// 构建数据提升搜索效率
        /// </summary>
        protected void BuildSlotMap()
        {
            // Fills the map only when it is empty, so callers can call it freely; a rebuild relies
            // on DestroySkeleton having cleared the map. Slots without a name are left out.
            if (m_SlotMap.Count <= 0)
            {
                Spine.Slot[] slotItems = m_ISkeleton.Skeleton.Slots.Items;
                for (int i = 0, n = slotItems.Length; i < n; i++)
                {
                    Spine.Slot curSlot = slotItems[i];
                    string curSlotName = curSlot.Data.Name;
                    if (!string.IsNullOrEmpty(curSlotName))
                    {
                        m_SlotMap.Add(curSlotName, curSlot);
                    }
                }
            }
        }

        /// <summary>
        /// 没有配置组件的情况直接用皮肤，不新建皮肤
        /// </summary>
        /// <param name="ISkeleton"></param>
        /// <param name="SkinNames"></param>
        protected void CreateSkeletonSkinWithNoCmp(ISkeletonComponent ISkeleton, List<string> SkinNames)
        {
            // Skin setup for skeletons without components. A single name uses that skin directly,
            // several names are merged into a new "base_skin", and no names leave the setup pose.
            // Names the skeleton lacks are skipped.
            Spine.Skeleton skeleton = ISkeleton.Skeleton;
            int skinNameCount = SkinNames != null ? SkinNames.Count : 0;
            if (skinNameCount > 0)
            {
                Spine.SkeletonData data = skeleton.Data;
                if (skinNameCount == 1)
                {
                    Spine.Skin mainSkin = data.FindSkin(SkinNames[0]);
                    if (mainSkin != null)
                    {
                        skeleton.SetSkin(mainSkin);
                    }
                }
                else
                {
                    Spine.Skin newSkin = new Spine.Skin("base_skin");
                    for (int i = 0; i < skinNameCount; i++)
                    {
                        Spine.Skin mainSkin = data.FindSkin(SkinNames[i]);
                        if (mainSkin != null)
                        {
                            newSkin.AddSkin(mainSkin);
                        }
                    }
                    skeleton.SetSkin(newSkin);
                }
            }
            else
            {
                skeleton.SetToSetupPose();
            }
        }

        /// <summary>
        /// 创建完整的Spine
        /// </summary>
        protected void BuildBody()
        {
            // Builds the skeleton once every request has reported. It merges the body skins and
            // loose component skins into one skin, creates child skeletons for components bound to
            // a slot, then replays all recorded state. Callers must make sure m_BodySkinReq.Data
            // is set.
            CreateSpineComponent(m_BodySkinReq.Data.skeletonDataAsset);
            if (m_BodyCfg.overrideSpine)
            {
                // Spawns the whole SkeletonUtility bone hierarchy in Override mode, so bone
                // transforms under the skeleton object drive the skeleton.
                m_SkeletonTransform.gameObject.AddComponent<SkeletonUtility>().SpawnHierarchy(SkeletonUtilityBone.Mode.Override, true, true, true);
            }
            if (m_AttachSkinReqs.Count <= 0)
            {
                CreateSkeletonSkinWithNoCmp(m_ISkeleton, m_BodySkinReq.SkinNames);
            }
            else
            {
                // The slot map must exist before AddSkin, which finds the target slot indices
                // through it.
                BuildSlotMap();
                Spine.Skin newSkin = new Spine.Skin("base_skin");
                Spine.SkeletonData data = m_ISkeleton.Skeleton.Data;
                int skinNameCount = (m_BodySkinReq.SkinNames == null) ? 0 : m_BodySkinReq.SkinNames.Count;
                // 身体
                if (skinNameCount > 0)
                {
                    for (int i = 0; i < skinNameCount; i++)
                    {
                        Spine.Skin mainSkin = data.FindSkin(m_BodySkinReq.SkinNames[i]);
                        if (mainSkin != null)
                        {
                            // The body skeleton passes itself as the source data, so entry slot
                            // indices resolve against the same skeleton they came from.
                            AddSkin(newSkin, mainSkin, m_SlotMap, false, data);
                        }
                    }
                }

                List<SpineSurport.SkinReq> followersSkins = new List<SpineSurport.SkinReq>();
                // 装备
                for (int i = 0; i < m_AttachSkinReqs.Count; i++)
                {
                    SpineSurport.SkinReq subSkin = m_AttachSkinReqs[i];
                    if (subSkin.Data != null)
                    {
                        Spine.SkeletonData componentData = subSkin.Data.skeletonDataAsset.GetSkeletonData(false);
                        if (componentData != null)
                        {
                            // Each loaded component takes one of three routes. With a follow slot
                            // and a root bone it becomes a child skeleton now. With only a follow
                            // slot it is handed to CreateSubSkeleton, which does nothing in this
                            // class. With no follow slot its skins merge into the body skin.
                            if (!string.IsNullOrEmpty(subSkin.followSlotName))
                            {
                                if (!string.IsNullOrEmpty(subSkin.cmpRootBoneName))
                                {
                                    LoadSkeletonAttachment(subSkin, subSkin.followSlotName,
                                        subSkin.cmpRootBoneName, null, m_SlotMap, i + 1);
                                }
                                else
                                {
                                    followersSkins.Add(subSkin);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < subSkin.SkinNames.Count; j++)
                                {
                                    Spine.Skin subSkinData = componentData.FindSkin(subSkin.SkinNames[j]);
                                    if (subSkinData != null)
                                    {
                                        // Component skins pass their own skeleton data, so AddSkin
                                        // looks up each entry's slot by name in that skeleton and
                                        // places it on the body's slot with the same name.
                                        AddSkin(newSkin, subSkinData, m_SlotMap, true, componentData);
                                    }
                                    else
                                    {
                                        Debug.LogError(string.Format("骨架[{0}][{1}]中不存在皮肤[{2}]", subSkin.Data.skeletonDataAsset.name,
                                        subSkin.skinID, subSkin.SkinNames[j]));
                                    }
                                }
                            }
                        }
                    }
                }

                // 皮肤设置
                m_ISkeleton.Skeleton.SetSkin(newSkin);

                //返回骨骼动画事件注册
                if (m_ISkeleton.Skeleton.Data.Events.Count > 0)
                {
                    // Subscribed only when the data defines events. DestroySkeleton repeats the
                    // same test to unsubscribe, so both sides stay paired.
                    m_IAnimationState.AnimationState.Event += HandleAnimationStateEvent;
                }

                // 背饰
                if (followersSkins.Count > 0)
                {
                    CreateSubSkeleton(followersSkins);
                }
            }

            if (m_FadeInTime > 0)
            {
                // Starts the one-time fade from alpha 0 to 1; any other case resets alpha to fully
                // opaque.
                m_FadeInAlpha.SetData(m_FadeInTime, 0, 1.0f, Ease.Linear, 0, null);
                m_FadeInTime = -1;
            }
            else
            {
                m_FadeInAlpha.Reset(1.0f);
            }

            // 翻转
            m_SkeletonTransform.localScale = new Vector3(m_FlipX ? -1 : 1, m_FlipY ? -1 : 1, 1f);

            // 状态
            SetAnimationState(m_StateID, this.AnimationSpeed, null);
            SetFreezeAnimation(m_FreezeAnimation);
            DoUpdateColor();
            FlushShadow();

            //恢复效果
            ReplaySlotEffect();

            // 插槽图片
            StartLoadImageDisplay();

            // Applies recorded attachment replacements; requests with a non-zero skin ID start
            // loading and finish in OnAttachmentLoaded.
            StartLoadAttachment();

            SetGray(m_Gray);
            // The callback fires after the skeleton and its state are in place but before
            // SetupSpine hides slots.
            if (m_OnLoadFinish != null)
            {
                System.Action onLoadFinish = m_OnLoadFinish;
                m_OnLoadFinish = null;
                onLoadFinish();
            }

            SetupSpine();
        }
        /// <summary>
        /// 骨骼动画事件获取
        /// </summary>
        /// <param name="trackEntry"></param>
        /// <param name="e"></param>
        private void HandleAnimationStateEvent(Spine.TrackEntry trackEntry, Spine.Event e)
        {
            // The event's Int value is used as a state ID for follow actors that listen to
            // animation events.
            HandleFollowActorAnimationState(e.Int);
        }

        private void ReleaseSkinReq()
        {
            // Releases the body and component requests and resets the completion counter, so the
            // next load counts from zero.
            if (m_BodySkinReq != null)
            {
                m_BodySkinReq.Release();
                m_BodySkinReq = null;
            }
            for (int i = 0; i < m_AttachSkinReqs.Count; i++)
            {
                m_AttachSkinReqs[i].Release();
            }
            m_AttachSkinReqs.Clear();
            m_AttachSkinReqFinishNun = 0;
        }

        private void CancelAllReq()
        {
            // Cancels every kind of pending load: skins, slot images and attachment replacements.
            // It also recycles and destroys follow actors.
            this.ReleaseSkinReq();
            m_AttachSkinReqFinishNun = 0;

            CanelAllImageDisplayReq();
            CancelRelaceAttachment();
            ReleaseFollowActor();
        }

        protected virtual void DestroySkeleton()
        {
            // Unhooks events and destroys the skeleton object, and with it the bone followers,
            // effects parented to them and any SkeletonUtility objects. Every reference into that
            // skeleton is nulled. The slot map is cleared even when no skeleton existed.
            if (m_SkeletonTransform != null)
            {   //骨骼动画事件反注册
                if (m_ISkeleton.Skeleton.Data.Events.Count > 0)
                {
                    m_IAnimationState.AnimationState.Event -= this.HandleAnimationStateEvent;
                }

                m_SkeletonAnimation.OnMaterialChange -= this.OnMaterailChange;

                GameObject.Destroy(m_SkeletonTransform.gameObject);
                m_SkeletonTransform = null;
                m_SkeletonAnimation = null;
                m_SkeletonBounds = null;
                m_IAnimationState = null;
                m_ISkeleton = null;
                m_MeshRenderer = null;
                m_MeshFilter = null;

                m_CurTrackEntry = null;
                // The light entry refers to the destroyed renderer, so it is removed as well.
                UnregsterLight();
            }
            m_SlotMap.Clear();
        }

        #endregion
        protected virtual void RecycleSelf()
        {
            // The mount is recycled first, then tweens and requests are stopped, then fields
            // return to defaults. DestroySkeleton runs before the state fields reset, and slot
            // effects are stopped before their records are dropped.
            this.UnMount();
            this.CleanTweener();

            this.CancelAllReq();
            m_Scale = 0.4f;
            m_FlipY = false;
            m_FlipX = false;
            m_OnLoadFinish = null;
            m_Width = 1;
            m_Height = 1;
            m_Gray = false;
            m_EnableRayHit = true;
            // Pooled actors come back with the UI load priority rather than the Max_Priority the
            // field starts with.
            m_ABLoadPriority = (AssetBundleSystem.Loader.eABLoadPriority)s_UISpineLoadPriority;
            m_BodyCfg = null;
            m_SeparatorOrtingOrderIncreament = 5;
            m_SeparatorBaseSortingOrder = 0;
            m_SeparatorSlotNames = new string[0];
            m_HideSlotNames.Clear();
            m_InvisbleUpdateMode = UpdateMode.Nothing;

            this.transform.localRotation = Quaternion.identity;
            this.transform.localPosition = Vector3.zero;
            this.transform.localScale = Vector3.one;

            if (m_RootTransform != null)
            {
                m_RootTransform.localPosition = Vector3.zero;
            }

            if (m_SortingGroup != null)
            {
                m_SortingGroup.sortingOrder = 0;
            }

            m_EnableLight = true;
            m_UnityColor.Reset(Color.white);
            m_Slash2.Reset(0.0f);
            m_FadeInAlpha.Reset(1.0f);
            m_SlashColor = Color.white;

            DestroySkeleton();

            m_StateID = 0;
            m_LeaveStateID = -1;
            m_AnimationSpeed = 1.0f;
            m_FreezeAnimation = false;

            m_ZTest = s_shaderTypeLessEqual;
            m_RenderQueue = 2550;

            m_ShowShadow = false;
            if (m_ShadowNode != null)
            {
                m_ShadowNode.EnableShadow = m_ShowShadow;
            }

            m_simLightID = string.Empty;
            // 特效清除
            StopSlotEffect();
            RemoveEffectHandle();
            m_SlotEffectInfo.Clear();

            m_FollowerTransform.Clear();

            ReleaseStateFinishEvent();
            ReleaseFollowActor();

            if (null != m_CullableObject)
                m_CullableObject.ClearCulling(true);
        }
        #region IActor

        public void OnRespawn()
        {
            // Resets only scale, flip, flash and fade when taken from the pool; the rest was
            // already reset by RecycleSelf on recycle.
            m_Scale = 0.4f;
            m_FlipY = false;
            m_FlipX = false;
            m_Slash2.Reset(0.0f);
            m_SlashColor = Color.white;
            m_FadeInAlpha.Reset(1.0f);
        }

        public void OnRecycle()
        {
            RecycleSelf();
        }

        #endregion

        public void LoadBody(int bodyID, int[] slots, bool isGUI, float scale, bool isSoftClip = false, System.Action onLoadFinish = null, bool small = false)
        {
            // Starts a new body load and cancels whatever was loading before. isGUI and isSoftClip
            // are accepted but not read here.
            m_Scale = scale;
            m_IsSmall = small;

            // A callback still pending from an earlier load fires before being replaced, so every
            // caller is notified once even when its load is superseded.
            if (m_OnLoadFinish != null)
            {
                m_OnLoadFinish();
            }
            m_OnLoadFinish = onLoadFinish;

            // CreateRoot must come before StartLoadMain, which scales m_RootTransform.
            CreateRoot();
            CancelAllReq();

            StartLoadMain(bodyID, slots);
        }
        public void InvokeLoadFinish(System.Action onLoadFinish = null)
        {
            if (this.m_OnLoadFinish != null)
            {
                this.m_OnLoadFinish();
            }
            this.m_OnLoadFinish = onLoadFinish;
        }

        public void GUILoadBody(int bodyID, int[] slots, float scale, bool isSoftClip = false, float fadeInTime = -1, System.Action onLoadFinish = null)
        {
            // The default fadeInTime of -1 means no fade; a positive value fades the body in once
            // after it builds.
            m_FadeInTime = fadeInTime;
            m_ABLoadPriority = (AssetBundleSystem.Loader.eABLoadPriority)s_UISpineLoadPriority;
            LoadBody(bodyID, slots, true, scale, isSoftClip, onLoadFinish);
        }
        public void SetCullableManager(CullableManager manager)
        {
            // A null manager is ignored; the CullableObject component is added once and reused.
            if (manager == null)
            {
                return;
            }

            if (m_CullableObject == null)
            {
                m_CullableObject = gameObject.AddComponent<CullableObject>();
            }

            m_CullableObject.SetCullableManager(manager);
        }

        public void StartCheckCulling(MeshRenderer meshRenderer)
        {
            if (null != m_CullableObject)
                m_CullableObject.StartCulling(meshRenderer);
        }
        public void SetSortingLayer(string sortLayer)
        {
            // Requires CreateRoot to have run, since the SortingGroup is created there. The sort
            // key is recomputed and the mount gets the same layer.
            m_SortingGroup.sortingLayerName = sortLayer;
            this.ComputerSortIndex();
            if (m_MountActor != null)
            {
                m_MountActor.SetSortingLayer(sortLayer);
            }
        }
        public void SetSortingOrder(int sortOrder)
        {
            // The mount gets the same order, so rider and mount sort together.
            m_SortingGroup.sortingOrder = sortOrder;
            this.ComputerSortIndex();
            if (m_MountActor != null)
            {
                m_MountActor.SetSortingOrder(sortOrder);
            }
        }
        public void SetScale(float scale)
        {
            // Root scale and HUD offsets follow the new scale; m_Width, m_Height and shadow size
            // keep the values set at load time.
            m_Scale = scale;
            m_RootTransform.localScale = Vector3.one * m_Scale;
            FlushHudOffset();
        }
        public virtual void SetFlipX(bool flip)
        {
            // The flag is kept even without a skeleton, and BuildBody applies it after creation.
            // The mount is flipped with the rider.
            m_FlipX = flip;
            if (m_SkeletonTransform != null)
            {
                m_SkeletonTransform.localScale = new Vector3(m_FlipX ? -1 : 1, m_FlipY ? -1 : 1, 1f);
            }

            // 翻转坐骑
            if (m_MountActor != null)
            {
                m_MountActor.SetFlipX(m_FlipX);
            }
        }
        public virtual void SetFlipY(bool flip)
        {
            m_FlipY = flip;
            if (m_SkeletonTransform != null)
            {
                m_SkeletonTransform.localScale = new Vector3(m_FlipX ? -1 : 1, m_FlipY ? -1 : 1, 1f);
            }
            if (m_MountActor != null)
            {
                m_MountActor.SetFlipY(m_FlipY);
            }
        }
        public void SetOffset(Vector3 offset)
        {
            this.transform.localPosition = offset;
        }
        public void EnableRayHit(bool enable)
        {
            m_EnableRayHit = enable;
        }
        /// <summary>
        /// 射线鼠标击中
        /// </summary>
        public bool RayHit(Vector3 pos, Ray ray)
        {
            // Tests a world point against the skeleton's bounding-box attachments in the
            // skeleton's local space: the cheap AABB test first, then the exact polygon test. The
            // ray argument is not used.
            if (!m_EnableRayHit)
            {
                return false;
            }

            bool hit = false;
            if (m_SkeletonTransform != null)
            {   // 骨架计算碰撞器和范围
                Vector3 localPos = m_SkeletonTransform.InverseTransformPoint(pos);
				if (m_SkeletonBounds == null)
                {
                    m_SkeletonBounds = new Spine.SkeletonBounds();
                    m_SkeletonBounds.Update(m_ISkeleton.Skeleton, true);
                }
                if (m_SkeletonBounds.AabbContainsPoint(localPos.x, localPos.y))
                {
                    hit = m_SkeletonBounds.ContainsPoint(localPos.x, localPos.y) != null;
                }
            }

            // Touching the mount also counts as touching this actor.
            if (!hit && m_MountActor != null)
            {
                hit = m_MountActor.RayHit(pos, ray);
            }
            return hit;
        }

        internal bool RectHit(Vector3 localPos)
        {
            // Tests against the config rectangle, centred on x and extending upward from y = 0.
            // Example: width 0.8 and height 1.2 accept x in [-0.4, 0.4] and y in [0, 1.2].
            double halfWidth = m_Width * 0.5;
            if (localPos.x > halfWidth || localPos.x < -halfWidth || localPos.y > m_Height || localPos.y < 0f)
            {
                return false;
            }

            Debug.LogError(string.Format("{0} 击中", m_BodyCfg.id));
            return true;
        }

        public bool RayHitPerspective(Vector3 pos)
        {
            if (!m_EnableRayHit)
            {
                return false;
            }

            bool hit = false;
            if (m_SkeletonTransform != null)
            {
                Vector3 localPos = m_SkeletonTransform.InverseTransformPoint(pos);
                // Besides the 2D polygon test, the point's distance from the skeleton plane along
                // local z must not exceed m_Height.
                float pz = Math.Abs(localPos.z);
                if (m_SkeletonBounds == null)
                {
                    m_SkeletonBounds = new Spine.SkeletonBounds();
                    m_SkeletonBounds.Update(m_ISkeleton.Skeleton, true);
                }
                if (m_SkeletonBounds.AabbContainsPoint(localPos.x, localPos.y))
                {
                    hit = (pz <= m_Height) && (m_SkeletonBounds.ContainsPoint(localPos.x, localPos.y) != null);
                }
            }

            if (!hit && m_MountActor != null)
            {
                hit = m_MountActor.RayHitPerspective(pos);
            }

            return hit;
        }

        public virtual void SetUpdateMode(int updateMode)
        {
            // Stored for later skeletons and copied to the current component when one exists.
            m_InvisbleUpdateMode = (UpdateMode)updateMode;
            if (m_SkeletonAnimation)
            {
                m_SkeletonAnimation.updateWhenInvisible = m_InvisbleUpdateMode;
            }
        }

        private void TrackEntryDelegate(Spine.TrackEntry trackEntry)
        {
            // Handles completion of the track for the current state only. The finish callback and
            // the finished state ID are copied first because SetAnimationState overwrites both, so
            // the callback still receives the state that just ended.
            if (m_CurTrackEntry == trackEntry)
            {
                m_CurTrackEntry = null;

                UnityAction<int> cb = m_OnStateFinish;
                int state = m_StateID;
                SetAnimationState(m_LeaveStateID, this.m_AnimationSpeed);
                if (cb != null)
                {
                    cb(state);
                }
            }
        }

        private void CallStateFinishEvent(int iState)
        {
            // Clears the entry and fires the finish callback once, clearing the field before the
            // call.
            m_CurTrackEntry = null;
            if (m_OnStateFinish != null)
            {
                UnityAction<int> cb = m_OnStateFinish;
                m_OnStateFinish = null;
                cb(iState);
            }
        }

        private void ReleaseStateFinishEvent()
        {
            m_OnStateFinish = null;
        }

        public void SetAnimationState(int iStateID, float speed = 1.0f, UnityAction<int> onStateFinish = null, int iLeaveStateID = -1, int loopMode = -1)
        {
            // State, speed and finish callback are recorded even without a skeleton; BuildBody
            // replays them. Loop rule: with loopMode -1 the state loops when its config
            // RepeatCount is -1, with 0 it always loops, and any other value plays once.
            m_OnStateFinish = onStateFinish;
            m_StateID = iStateID;
            m_AnimationSpeed = speed;

            if (m_IAnimationState != null)
            {
                dbanimationstate cfg = ActorAnimator.AnimationNameKey.Get(iStateID);
                if (cfg != null)
                {
                    m_CurState = cfg;
                    m_IAnimationState.AnimationState.TimeScale = this.AnimationSpeed;
                    bool loop = loopMode == -1 ? (cfg.RepeatCount == -1) : (loopMode == 0);
                    m_CurTrackEntry = m_IAnimationState.AnimationState.SetAnimation(0, cfg.Name, loop);
                    UpdateAnimationState(cfg.Name, loop, this.AnimationSpeed);
                    if (m_CurTrackEntry != null)
                    {
                        // An explicit leave state takes priority over the config's LeaveTo.
                        // TrackEntryDelegate is hooked to Complete only when one of them exists,
                        // so a state with neither never returns to another state on its own.
                        if (iLeaveStateID != -1)
                        {
                            m_LeaveStateID = iLeaveStateID;
                            m_CurTrackEntry.Complete += this.TrackEntryDelegate;
                        }
                        else if (cfg.LeaveTo != -1)
                        {
                            m_LeaveStateID = cfg.LeaveTo;
                            m_CurTrackEntry.Complete += this.TrackEntryDelegate;
                        }
                    }
                    else
                    {
                        // A missing animation ends the state at once: the finish callback fires
                        // and the error is logged.
                        CallStateFinishEvent(m_StateID);
                        Debug.LogError("【" + gameObject.name + "】[" + m_ISkeleton.SkeletonDataAsset.name + "]  not found: " + cfg.Name);
                    }
                }
            }

            // Follow actors that do not listen to animation events mirror the state even when this
            // actor has no skeleton yet.
            SetFollowActorAnimationState(m_StateID, this.AnimationSpeed, iLeaveStateID, loopMode);
        }

        public void SetAnimationStateWithProgress(int iStateID, float progress, float speed = 1.0f, UnityAction<int> onStateFinish = null, int iLeaveStateID = -1, int loopMode = -1)
        {
            m_OnStateFinish = onStateFinish;
            m_StateID = iStateID;
            m_AnimationSpeed = speed;
            if (m_IAnimationState != null)
            {
                dbanimationstate cfg = ActorAnimator.AnimationNameKey.Get(iStateID);
                if (cfg != null)
                {
                    m_CurState = cfg;
                    bool loop = loopMode == -1 ? (cfg.RepeatCount == -1) : (loopMode == 0);
                    m_CurTrackEntry = m_IAnimationState.AnimationState.SetAnimation(0, cfg.Name, loop);
                    UpdateAnimationStateWithProgress(cfg.Name, progress, loop, speed);
                    if (m_CurTrackEntry != null)
                    {
                        m_IAnimationState.AnimationState.TimeScale = 1.0f;
                        float time = m_CurTrackEntry.AnimationEnd * progress;
                        m_IAnimationState.AnimationState.Update(time);
                        m_IAnimationState.AnimationState.TimeScale = this.AnimationSpeed;
                        if (iLeaveStateID != -1)
                        {
                            m_LeaveStateID = iLeaveStateID;
                            m_CurTrackEntry.Complete += this.TrackEntryDelegate;
                        }
                        else if (cfg.LeaveTo != -1)
                        {
                            m_LeaveStateID = cfg.LeaveTo;
                            m_CurTrackEntry.Complete += this.TrackEntryDelegate;
                        }
                    }
                    else
                    {
                        m_IAnimationState.AnimationState.TimeScale = this.AnimationSpeed;
                        CallStateFinishEvent(m_StateID);
                        Debug.LogError("【" + gameObject.name + "】[" + m_ISkeleton.SkeletonDataAsset.name + "]  not found: " + cfg.Name);
                    }
                }
            }
            SetFollowActorAnimationStateWithProgress(m_StateID, progress, this.AnimationSpeed, iLeaveStateID, loopMode);
        }

        public virtual void StopAnimationState(int iState, float progress = 0.0f)
        {
            // Poses the skeleton at a fixed point and stops it. An iState of -1 keeps the current
            // state. The component is updated once at scale 1 by AnimationEnd * progress, then its
            // timeScale is set to 0.
            if (iState != -1)
            {
                m_StateID = iState;
            }
            // A recorded speed of 0 makes a later rebuild replay the state at speed 0 as well.
            m_AnimationSpeed = 0;

            if (m_IAnimationState != null)
            {
                dbanimationstate cfg = ActorAnimator.AnimationNameKey.Get(m_StateID);
                if (cfg != null)
                {
                    Spine.TrackEntry entry = m_IAnimationState.AnimationState.SetAnimation(0, cfg.Name, false);
                    m_SkeletonAnimation.timeScale = 1.0f;
                    if (entry != null)
                    {
                        float time = entry.AnimationEnd * progress;
                        m_SkeletonAnimation.Update(time);
                    }
                    else
                    {
                        Debug.LogError("【" + gameObject.name + "】[" + m_ISkeleton.SkeletonDataAsset.name + "]  not found: " + cfg.Name);
                    }
                    m_SkeletonAnimation.timeScale = 0.0f;
                    UpdateAnimationState(cfg.Name, false, 0.0f);
                }
            }
        }

        public void SetAnimationSpeed(float speed)
        {
            // The speed is recorded for rebuilds and sent to the current animation state and to
            // the subclass hook.
            m_AnimationSpeed = speed;
            if (m_IAnimationState != null)
            {
                m_IAnimationState.AnimationState.TimeScale = this.AnimationSpeed;
            }
            UpdateAnimationSpeed(this.AnimationSpeed);
        }

        public virtual void SetFreezeAnimation(bool freeze)
        {
            // Recorded even without a skeleton; BuildBody applies it after creation.
            m_FreezeAnimation = freeze;
            if (m_SkeletonAnimation)
            {
                m_SkeletonAnimation.FreezeAnimation = m_FreezeAnimation;
            }
        }

        /// <summary>
        /// Empty hooks that run after the track is set, so subclasses can drive a second animation
        /// system with the same name, loop and speed.
        /// </summary>
        protected virtual void UpdateAnimationState(string name, bool loop, float timeScale) { }

        protected virtual void UpdateAnimationStateWithProgress(string name, float progress, bool loop, float timeScale) { }

        protected virtual void UpdateAnimationSpeed(float timeScale) { }

        internal void ComputerSortIndex()
        {
            // Combines layer and order into one sort key. Example: layer value 2 and order 3 give
            // 2 * 10,000,000 + 3 * 1,000,000 = 23,000,000.
            m_SortIndex = SortingLayer.GetLayerValueFromID(m_SortingGroup.sortingLayerID) * 10000000 + m_SortingGroup.sortingOrder * 1000000;
        }

        public int GetSortID()
        {
            // Actors higher on screen get smaller IDs within the same layer and order. Example: y
            // = 1.5 subtracts 15.
            return m_SortIndex - (int)(transform.position.y * 10);
        }

        public void LoadBody(string bodyName, List<string> slotComponnets, bool isGUI, float scale, System.Action onLoadFinish = null, bool small = false)
        {
            // This overload only logs an error; bodies are loaded by ID through the other
            // LoadBody.
            Debug.LogError("没有实现这个方法");
        }

        public void LoadSlot(string targetSlot, int skinID, bool small = false)
        {
            // Shorthand for ChangeSlotDisplay with no attachment name, so a skin ID of 0 clears
            // the slot.
            ChangeSlotDisplay(targetSlot, null, skinID);
        }

        public void HideSlot(string slotName)
        {
            Spine.Slot slot = m_ISkeleton?.Skeleton.FindSlot(slotName);
            // The name is recorded even when no skeleton exists, and DoHideSlots reapplies it
            // after each build. Repeated calls add duplicate entries, which only repeat the same
            // clearing.
            m_HideSlotNames.Add(slotName);
            if (slot != null)
            {
                slot.Attachment = null;
            }
        }
        protected void DoHideSlots()
        {
            // Clears the attachment of every recorded slot on the current skeleton; names the
            // skeleton lacks are skipped.
            foreach (string slotName in m_HideSlotNames)
            {
                Spine.Slot slot = m_ISkeleton?.Skeleton.FindSlot(slotName);
                if (slot != null)
                {
                    slot.Attachment = null;
                }
            }
        }

        public void RotationEffect(int handle, Vector3 rotation)
        {
            // A handle of -1, as returned by a failed PlayEffect, is ignored.
            if (handle == -1)
            {
                return;
            }
            EffectSystem.EffectObjectBase obj;
            if (EffectSystem.EffectSystemLocator.effectManager.FindEffect(handle, out obj))
            {
                obj.transform.localEulerAngles = rotation;
            }
        }

        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="effectID"></param>
        /// <param name="offset"></param>
        /// <param name="attach"></param>
        /// <param name="autoRemove"></param>
        /// <returns></returns>
        public int PlayEffect(int effectID, Vector3 offset, bool attach, bool autoRemove)
        {
            // Plays an effect sorted like this actor and positioned relative to it, either as a
            // child at a local offset or at a world position offset from the actor. Returns the
            // effect handle, or -1 when the effect could not start.
            EffectSystem.EffectObject effect;
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out effect, effectID, 0, 0,
                EffectSystem.eParticleLifeEndEvent.reset, null, AssetBundleSystem.Loader.eABLoadPriority.Max_Priority))
            {
                effect.SetSortOrder(m_SortingGroup.sortingLayerName, m_SortingGroup.sortingOrder, 0);
                Transform t = effect.transform;
                if (attach)
                {
                    t.SetParent(this.transform, false);
                    t.localPosition = offset;
                }
                else
                {
                    t.position = this.transform.position + offset;
                }

                // 假设回收了，ID也不会失效，StopEffect不会失败，不会有问题
                if (autoRemove)
                {
                    // Effects added here are stopped in bulk by RemoveEffectHandle during
                    // RecycleSelf.
                    AddEffectHandle(effect.Handle);
                }
                return effect.Handle;
            }
            return -1;
        }

        internal void AddEffectHandle(int handle)
        {
            if (m_EffectHandle == null)
            {
                m_EffectHandle = new List<int>();
            }
            m_EffectHandle.Add(handle);
        }

        internal void RemoveEffectHandle()
        {
            // Stops every tracked effect and empties the list; the list object itself is kept for
            // reuse.
            if (m_EffectHandle != null)
            {
                foreach (int hanlde in m_EffectHandle)
                {
                    SharedSingletonBehaviour<EffectSystem.GameEffectMgr>.Instance.StopEffect(hanlde);
                }
                m_EffectHandle.Clear();
            }
        }

        public int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach, bool autoRemove)
        {
            EffectSystem.EffectObject effect;
            // Unlike the other overload, passes m_FlipX to the effect manager and applies a local
            // scale after positioning.
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out effect, effectID, m_FlipX, 0, 0,
                EffectSystem.eParticleLifeEndEvent.reset, null, AssetBundleSystem.Loader.eABLoadPriority.Max_Priority))
            {
                Transform t = effect.transform;
                effect.SetSortOrder(m_SortingGroup.sortingLayerName, m_SortingGroup.sortingOrder, 0);
                if (attach)
                {
                    t.SetParent(this.transform, false);
                    t.localPosition = offset;
                }
                else
                {
                    t.position = this.transform.position + offset;
                }
                t.localScale = scale;

                // 假设回收了，ID也不会失效，StopEffect不会失败，不会有问题
                if (autoRemove)
                {
                    AddEffectHandle(effect.Handle);
                }
                return effect.Handle;
            }
            return -1;
        }

        public virtual void SetGray(bool gray)
        {
            // Recorded for rebuilds and passed on to the mount.
            m_Gray = gray;
            if (m_SkeletonAnimation != null)
            {
                m_SkeletonAnimation.SetGray(m_Gray);
            }
            if (m_MountActor != null) m_MountActor.SetGray(gray);
        }
        public void SetColor(Color col)
        {
            // Stops any running fade and sets a zero-length transition whose start and end are
            // both col. The color reaches the renderer now when a skeleton exists, and otherwise
            // at BuildBody.
            m_UnityColor.Stop(false);
            m_UnityColor.SetData(0, col, col, Ease.Linear);

            if (m_ISkeleton != null)
            {
                DoUpdateColor();
            }

            if (m_MountActor != null) m_MountActor.SetColor(col);
            // Follow actors receive the color directly, while DoUpdateColor sends them this
            // actor's final color on later updates.
            if (m_FollowActors.Count > 0)
            {
                using (Dictionary<string, FollowSpineActor>.ValueCollection.Enumerator fsActors = m_FollowActors.Values.GetEnumerator())
                {
                    while (fsActors.MoveNext())
                    {
                        FollowSpineActor followSpineActor = fsActors.Current;
                        followSpineActor.followActor.SetColor(col);
                    }
                }
            }
        }
        public Color GetColor()
        {
            return m_UnityColor.Value;
        }

        public void FadeToColor(Color col, float duration, float delayTime, System.Action onComplete)
        {
            // Fades from the current interpolated color, so a fade started midway continues from
            // where it is. Only this actor gets onComplete; the mount and follow actors fade with
            // a null callback, so the callback runs once.
            m_UnityColor.Stop(false);
            m_UnityColor.SetData(duration, m_UnityColor.Value, col,Ease.Linear, delayTime, onComplete);
            if (m_ISkeleton != null)
            {
                DoUpdateColor();
            }

            if (m_MountActor != null) m_MountActor.FadeToColor(col, duration, delayTime, null);
            if (m_FollowActors.Count > 0)
            {
                using (Dictionary<string, FollowSpineActor>.ValueCollection.Enumerator fsActors = m_FollowActors.Values.GetEnumerator())
                {
                    while (fsActors.MoveNext())
                    {
                        FollowSpineActor followSpineActor = fsActors.Current;
                        followSpineActor.followActor.FadeToColor(col, duration, delayTime, null);
                    }
                }
            }
        }



        /// <summary>
        /// 添加DoMove
        /// </summary>
        public void DOLocalMove(Vector3 targetValue, float speed, int ease)
        {
            // Moves the root at a constant speed: the duration is distance / speed. Example: a
            // distance of 3 at speed 2 takes 1.5 seconds. The ease value is cast to DOTween's
            // Ease.
            this.CleanMoveTweener();
            var durTime = Vector3.Distance(targetValue, m_RootTransform.localPosition) / speed;
            m_Tweener = m_RootTransform.DOLocalMove(targetValue, durTime);
            m_Tweener.SetEase((Ease)ease);
        }
        public void DOLocalMove(Vector3 targetValue, float loopTime)
        {
            // Snaps the root to zero, then moves it back and forth toward targetValue forever with
            // a linear ease.
            this.CleanMoveTweener();
            m_RootTransform.localPosition = Vector3.zero;
            m_Tweener = m_RootTransform.DOLocalMove(targetValue, loopTime);
            m_Tweener.SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
        }
        /// <summary>
        /// 停止移动
        /// </summary>
        public void StopLocalMove()
        {
            // Any running move is killed, then the root returns to its rest position over one
            // second.
            this.CleanMoveTweener();
            m_Tweener = m_RootTransform.DOLocalMove(Vector3.zero, 1);
        }

        public Transform GetRootTransform()
        {
            return m_RootTransform;
        }

        #region 阴影

        public void ShowShadow(bool show)
        {
            // Rebuilds the shadow only when the flag actually changes.
            if (m_ShowShadow != show)
            {
                m_ShowShadow = show;
                FlushShadow();
            }
        }

        #endregion


        #region blink

        protected void OnTwinkle()
        {
            // Completion callback of the Twinkle interpolation; it returns the flash to 0 so the
            // flash does not stay on.
            m_Slash2.Reset(0f);
            FlushSlashProperty();
        }
        public void Twinkle(float duration, Color color, Ease ease = Ease.Flash)
        {
            // The flash rises from 0 to 1 over duration with the given ease, then OnTwinkle resets
            // it to 0.
            m_SlashColor = color;
            m_Slash2.Stop(false);
            m_Slash2.SetData(duration, 0, 1.0f, ease, 0, OnTwinkle);
        }
        #endregion
        public void SetSlotInheritColor(string slotName, string subSlotName, bool inherit)
        {
            // Sets the slot's alpha to 1 or 0; subSlotName is not read.
            if (m_ISkeleton != null)
            {
                Spine.Slot slot = m_ISkeleton.Skeleton.FindSlot(slotName);
                if (slot != null)
                {
                    if (inherit)
                    {
                        slot.A = 1.0f;
                    }
                    else
                    {
                        slot.A = 0f;
                    }
                }
            }
        }

        public float GetScale()
        {
            return m_Scale;
        }

        public Vector3 GetHudOffset()
        {
            return m_HudOffset;
        }
        public Vector3 GetBottomHudOffset()
        {
            return m_BottomHudOffset;
        }
        public bool GetFlipX()
        {
            return m_FlipX;
        }

        public virtual void SetShaderType(int typo)
        {
            // Selects the ZTest and render queue pair, applies it to the current materials and
            // passes it to the mount and the shadow.
            if (typo == (int)CustomShaders.ShaderType.Always)
            {
                m_ZTest = s_shaderTypeAlways;
                // Always-on-top uses the Transparent queue, and the default path restores 2550.
                // The values are applied to the current materials right away.
                m_RenderQueue = (int)RenderQueue.Transparent;
            }
            else
            {
                m_ZTest = s_shaderTypeLessEqual;
                m_RenderQueue = 2550;
            }
            UpdateZTestMode();

            if (m_MountActor != null)
            {
                m_MountActor.SetShaderType(typo);
            }

            if (m_ShadowNode != null)
            {
                m_ShadowNode.SetRenderQueue(m_RenderQueue, m_ZTest);
            }
        }

        public virtual void SetShaderRenderQueue(int renderQueue, int zTest)
        {
            // Uses explicit values; OnMaterailChange reapplies them after a material swap only
            // while zTest differs from the LessEqual default.
            m_ZTest = zTest;
            m_RenderQueue = renderQueue;
            UpdateZTestMode();

            if (m_MountActor != null)
            {
                m_MountActor.SetShaderRenderQueue(renderQueue, zTest);
            }

            if (m_ShadowNode != null)
            {
                m_ShadowNode.SetRenderQueue(m_RenderQueue, m_ZTest);
            }
        }

        #region 特效
        public int PlayEffectOnActor(int effectID, string hp, Vector3 offset, Vector3 scale, int orderOffset = 0)
        {
            // The effect is recorded before it plays, so it is restarted after rebuilds. Without a
            // skeleton it first plays when BuildBody replays it. The returned ID is the key for
            // RemoveEffectOnActor.
            ActorSystem.SlotEffectInfo info = new ActorSystem.SlotEffectInfo(effectID, hp, offset, scale, orderOffset);
            m_SlotEffectInfo.Add(info.ID, info);
            if (m_ISkeleton != null)
            {
                PlaySlotEffect(info);
            }
            return info.ID;
        }

        public void RemoveEffectOnActor(int id)
        {
            ActorSystem.SlotEffectInfo info;
            // Unknown IDs are ignored. A recorded but not yet started effect (Handle -1) is simply
            // forgotten.
            if (m_SlotEffectInfo.TryGetValue(id, out info))
            {
                if (info.Handle != -1)
                {
                    EffectSystem.EffectSystemLocator.effectManager.StopEffect(info.Handle);
                }
                m_SlotEffectInfo.Remove(id);
            }
        }

        //播放骨骼挂点特效
        private void ReplaySlotEffect()
        {
            // Follower objects belonged to the previous skeleton, so the cache is emptied before
            // effects are restarted on the current one. Old handles are stopped so each effect
            // exists once.
            m_FollowerTransform.Clear();
            foreach (var kv in m_SlotEffectInfo)
            {
                ActorSystem.SlotEffectInfo info = kv.Value;
                if (info.Handle != -1)
                {
                    EffectSystem.EffectSystemLocator.effectManager.StopEffect(info.Handle);
                    info.Handle = -1;
                }
                PlaySlotEffect(info);
            }
        }

        //停止挂点特效
        private void StopSlotEffect()
        {
            // Stops the running effects but keeps their records; RecycleSelf clears the dictionary
            // afterwards.
            foreach (var kv in m_SlotEffectInfo)
            {
                ActorSystem.SlotEffectInfo info = kv.Value;
                if (info.Handle != -1)
                {
                    EffectSystem.EffectSystemLocator.effectManager.StopEffect(info.Handle);
                }
            }
        }

        protected virtual Transform GetBoneFollowerTransform(string boneName)
        {
            // Returns a cached follower, or creates a BoneFollower child of the skeleton object
            // that tracks the bone. An unknown bone name falls back to the root transform, so the
            // effect follows the actor without following a bone.
            Transform transf;
            if (!m_FollowerTransform.TryGetValue(boneName, out transf))
            {
                Spine.Bone bone = m_ISkeleton.Skeleton.FindBone(boneName);
                if (bone != null)
                {
                    GameObject followerGo = new GameObject(boneName);
                    Transform followTransform = followerGo.transform;
                    m_FollowerTransform.Add(boneName, followTransform);
                    followTransform.SetParent(m_SkeletonTransform);
                    var boneFollower = followerGo.AddComponent<BoneFollower>();
                    boneFollower.skeletonRenderer = m_SkeletonAnimation;
                    boneFollower.boneName = bone.Data.Name;
                    boneFollower.bone = bone;
                    return followTransform;
                }
            }
            else
            {
                return transf;
            }
            return m_RootTransform;
        }

        protected virtual void PlaySlotEffect(ActorSystem.SlotEffectInfo info)
        {
            EffectSystem.EffectObject effect;
            // The effect is placed on the bone follower with the recorded offset, a cleared
            // rotation and the recorded scale. Its handle is stored in the record so later stop
            // and replay calls can find it.
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out effect, info.EffectID, 0, 0,
                EffectSystem.eParticleLifeEndEvent.reset, null, AssetBundleSystem.Loader.eABLoadPriority.Max_Priority))
            {
                Transform effectTransform = effect.transform;
                Transform boneFollower = GetBoneFollowerTransform(info.BoneName);

                if (boneFollower == null)
                {
                    effectTransform.SetParent(this.transform, false);
                }
                else
                {
                    effectTransform.SetParent(boneFollower, false);
                }

                effectTransform.localPosition = info.Offset;
                effectTransform.localRotation = Quaternion.Euler(Vector3.zero);
                effectTransform.localScale = info.Scale;
                info.Handle = effect.Handle;
            }
        }
        #endregion

        public Transform GetSlotTransform(string hp)
        {
            // Searches the transform hierarchy under the root by name, so only objects such as
            // bone followers or spawned bones are found, not Spine slots.
            return TransformUtil.FindChildRecursiveByName(m_RootTransform, hp);
        }

        public void CheckCulling(Vector3 camPos, float width, float height)
        {
        }

        public void SetAnimation(bool flag)
        {
        }

        protected virtual void FlushHudOffset()
        {
            // Subclasses can override this to pass a different scale factor.
            FlushHudOffsetImp(1.0f);
        }

        protected void FlushHudOffsetImp(float scaleFactor)
        {
            // Head and bottom offsets are config positions times scale times factor. Example:
            // headPos [1, 2], scale 0.4 and factor 1 give (0.4, 0.8, 0). The head offset is zeroed
            // first, the bottom offset is not.
            m_HudOffset = Vector3.zero;
            if (m_BodyCfg != null)
            {
                if (m_BodyCfg.headPos != null && m_BodyCfg.headPos.Count > 0)
                {
                    m_HudOffset.x = m_BodyCfg.headPos[0] * m_Scale * scaleFactor;
                    m_HudOffset.y = m_BodyCfg.headPos[1] * m_Scale * scaleFactor;
                    m_HudOffset.z = 0;
                }

                if (m_BodyCfg.bottomPos != null && m_BodyCfg.bottomPos.Count > 0)
                {
                    m_BottomHudOffset.x = m_BodyCfg.bottomPos[0] * m_Scale * scaleFactor;
                    m_BottomHudOffset.y = m_BodyCfg.bottomPos[1] * m_Scale * scaleFactor;
                    m_BottomHudOffset.z = 0;
                }
            }
        }


        internal void CleanMoveTweener()
        {
            if (m_Tweener != null && m_Tweener.IsPlaying())
            {
                m_Tweener.Kill();
                m_Tweener = null;
            }
        }

        protected void CleanTweener()
        {
            CleanMoveTweener();
        }
        #region 颜色更新
        private void UpdateColor(float deltaTime)
        {
            // Both interpolations advance every frame, and the color is pushed once if either
            // changed.
            bool dirty = m_UnityColor.Update(deltaTime);
            if (m_FadeInAlpha.Update(deltaTime))
            {
                dirty = true;
            }
            if (dirty)
            {
                DoUpdateColor();
            }
        }

        protected virtual void DoUpdateColor()
        {
            // Final color is the tint, with alpha multiplied by the fade and then premultiplied
            // into RGB. Example: tint (1, 0.5, 0, 0.8) at fade 0.5 gives alpha 0.4 and RGB (0.4,
            // 0.2, 0).
            Color color = m_UnityColor.Value;
            color.a *= m_FadeInAlpha.Value;
            color.r *= color.a;
            color.g *= color.a;
            color.b *= color.a;
            UpdateColor_Imp(color);

            foreach (var fsActor in m_FollowActors.Values)
            {
                fsActor.followActor.UpdateColor_Imp(color);
            }
        }

        public virtual void UpdateColor_Imp(Color col)
        {
            // Without a renderer the color is not stored anywhere else on this path; BuildBody
            // calls DoUpdateColor again after the skeleton exists.
            if (m_MeshRenderer != null)
            {
                SetMaterialPropertyBlock(ShaderHelper.propID_Color, col);

                if (m_ShowShadow && m_ShadowNode != null)
                {
                    m_ShadowNode.SetAlpha(col.a);
                }
            }
        }

        protected void SetMaterialPropertyBlock(int propID, Color col)
        {
            // One block holds both color and flash values. SetPropertyBlock replaces the
            // renderer's whole override set, so separate blocks would erase each other's values.
            if (m_MaterialPropertyBlock == null)
            {
                m_MaterialPropertyBlock = new MaterialPropertyBlock();
            }
            m_MaterialPropertyBlock.SetColor(propID, col);
            SetPropertyBlock(m_MaterialPropertyBlock);
        }
        protected void SetPropertyBlock(MaterialPropertyBlock mpb)
        {
            m_MeshRenderer?.SetPropertyBlock(mpb);
        }

        public virtual void FlushSlashProperty()
        {
            // Writes the flash strength and color into the shared block alongside the tint color
            // already in it.
            if (m_MaterialPropertyBlock == null)
            {
                m_MaterialPropertyBlock = new MaterialPropertyBlock();
            }
            m_MaterialPropertyBlock.SetFloat(ShaderHelper.propID_Flash, m_Slash2.Value);
            m_MaterialPropertyBlock.SetColor(ShaderHelper.propID_FlashColor, m_SlashColor);

            SetPropertyBlock(m_MaterialPropertyBlock);
        }
        #endregion

        #region 阴影处理
        /// <summary>
        /// 加载阴影
        /// </summary>
        private void SetShadowState(float scaleX, float scaleY, float offsetX, float offsetY)
        {
            // The shadow comes from a preloaded prefab, is created once and parented to this
            // object. It sorts 10 orders below the actor, and the config values are scaled by
            // m_Scale. The x offset is mirrored when flipped: offsetX 0.5 at scale 0.4 becomes
            // -0.2.
            if (m_ShadowNode == null)
            {
                var go = GameObject.Instantiate(PreloadResource.Instance.entityShadow);
                go.transform.SetParent(this.transform, false);
                m_ShadowNode = go.GetComponent<ShadowNode>();
            }

            m_ShadowNode.EnableShadow = m_ShowShadow;
            offsetX = m_FlipX ? -1 * offsetX * m_Scale : offsetX * m_Scale;
            m_ShadowNode.Init(this.m_SortingGroup.sortingLayerID, this.m_SortingGroup.sortingOrder - 10,
                scaleX * m_Scale, scaleY * m_Scale, offsetX, offsetY * m_Scale);
            m_ShadowNode.SetRenderQueue(m_RenderQueue, m_ZTest);

            // Without a skeleton the shadow stays invisible; otherwise it takes the actor's
            // combined alpha.
            if (m_ISkeleton != null)
            {
                m_ShadowNode.SetAlpha(m_UnityColor.Value.a * m_FadeInAlpha.Value);
            }
            else
            {
                m_ShadowNode.SetAlpha(0);
            }
        }
        protected void FlushShadow()
        {
            // Shadow config layout is [scaleX, scaleY, offsetX, offsetY]. Without it the shadow
            // derives from the body size. Example: size [2, 3] gives scale 1 by 0.75 at no offset.
            // Without either, the shadow is disabled.
            if (m_ShowShadow)
            {
                if (m_BodyCfg == null)
                {
                    return;
                }
                if (m_BodyCfg.shadow != null)
                {
                    SetShadowState(m_BodyCfg.shadow[0], m_BodyCfg.shadow[1], m_BodyCfg.shadow[2], m_BodyCfg.shadow[3]);
                }
                else
                {
                    if (m_BodyCfg.size != null)
                    {
                        SetShadowState((m_BodyCfg.size[0] / 2f), (m_BodyCfg.size[1] / 4f), 0, 0);
                    }
                    else
                    {
                        if (m_ShadowNode != null)
                        {
                            m_ShadowNode.EnableShadow = false;
                        }
                    }
                }
            }
            else
            {
                if (m_ShadowNode != null)
                {
                    m_ShadowNode.EnableShadow = m_ShowShadow;
                }
            }
        }
        #endregion
        public virtual void DrawToBuffer(CommandBuffer commandBuffer)
        {
            // Draws the current skeleton mesh into a command buffer at the renderer's world
            // transform; the mesh filter is fetched lazily and cleared with the skeleton.
            if (m_MeshRenderer != null)
            {
                if (m_MeshFilter == null)
                {
                    m_MeshFilter = m_SkeletonTransform.GetComponent<MeshFilter>();
                }
                commandBuffer.DrawMesh(m_MeshFilter.sharedMesh, m_MeshRenderer.transform.localToWorldMatrix, m_MeshRenderer.material);
            }
        }

        public bool EnableLight
        {
            get
            {
                return m_EnableLight;
            }
            set
            {
                // Turning lighting on registers immediately when a renderer exists; turning it off
                // removes the current registration.
                m_EnableLight = value;
                if (m_EnableLight)
                {
                    if (m_MeshRenderer != null)
                    {
                        this.RegisterLight(m_MeshRenderer);
                    }
                }
                else
                {
                    this.UnregsterLight();
                }
            }
        }

        public void SetCustomDynamicLight(string simLightID)
        {
            // A custom ID overrides the body config's light ID and takes effect now if lighting is
            // enabled and a renderer exists.
            m_simLightID = simLightID;
            if (m_EnableLight && m_MeshRenderer != null)
            {
                this.RegisterLight(m_MeshRenderer);
            }
        }

        public void RegisterLight(MeshRenderer mesh)
        {
            // Needs a light manager and a loaded body config. Any old entry is removed first, so
            // at most one entry per actor is registered. No entry is added when neither light ID
            // finds data.
            if (CustomLightManager.Instance == null)
            {
                return;
            }

            if (m_BodyCfg == null)
            {
                return;
            }
            this.UnregsterLight();
            if (mesh.sharedMaterial != null)
            {
                BuildLightData lightData = null;
                if (!string.IsNullOrEmpty(m_simLightID))
                {
                    lightData = CustomLightManager.Instance.lightResourceConfig.GetLightData(m_simLightID);
                }
                else if (!string.IsNullOrEmpty(m_BodyCfg.simLightID))
                {
                    lightData = CustomLightManager.Instance.lightResourceConfig.GetLightData(m_BodyCfg.simLightID);
                }

                if (lightData != null)
                {
                    m_lightData.meshRenderer = mesh;
                    if (m_lightData.meshRenderer != null)
                    {
                        m_lightData.texture = mesh.sharedMaterial.mainTexture;
                    }

                    m_lightData.buildLightData = lightData;
                    m_lightData.spineActor = this;
                    CustomLightManager.Instance.AddActorLightInfo(m_lightData);
                }
            }
        }

        public void UnregsterLight()
        {
            if (CustomLightManager.Instance == null)
            {
                return;
            }

            // A guid of -1 means nothing is registered, so repeated calls from OnDisable,
            // OnDestroy and DestroySkeleton are harmless.
            if (m_lightData.guid != -1)
            {
                CustomLightManager.Instance.RemoveActorLightInfo(m_lightData.guid);
                m_lightData.Reset();
            }
        }

        private void OnDrawGizmos()
        {
            if (m_SkeletonTransform != null)
            {
                // Draws the same width-by-height rectangle RectHit tests, centred on the
                // skeleton's x with its bottom on the skeleton's y.
                float halfWidth = m_Width * 0.5f;
                Vector3 pos = m_SkeletonTransform.position;
                Gizmos.DrawLine(new Vector3(pos.x - halfWidth, pos.y, pos.z), new Vector3(pos.x + halfWidth, pos.y, pos.z));
                Gizmos.DrawLine(new Vector3(pos.x - halfWidth, pos.y + m_Height, pos.z), new Vector3(pos.x + halfWidth, pos.y + m_Height, pos.z));

                Gizmos.DrawLine(new Vector3(pos.x - halfWidth, pos.y, pos.z), new Vector3(pos.x - halfWidth, pos.y + m_Height, pos.z));
                Gizmos.DrawLine(new Vector3(pos.x + halfWidth, pos.y, pos.z), new Vector3(pos.x + halfWidth, pos.y + m_Height, pos.z));
            }
        }

        #region 挂载

        protected virtual void CreateMountActor()
        {
            // The mount is a child SpineActor named "SpineMount", created once and reused. It gets
            // its own root and copies flip and sorting so it renders in step with the rider.
            if (m_MountActor == null)
            {
                GameObject go = new GameObject("SpineMount");
                go.transform.SetParent(this.transform, false);
                m_MountActor = go.AddComponent<SpineActor>();
            }

            m_MountActor.CreateRoot();
            m_MountActor.m_FlipX = m_FlipX;
            m_MountActor.m_FlipY = m_FlipY;
            m_MountActor.m_SortingGroup.sortingLayerName = m_SortingGroup.sortingLayerName;
            m_MountActor.m_SortingGroup.sortingOrder = m_SortingGroup.sortingOrder;
            m_MountActor.ComputerSortIndex();
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        private void OnMountLoadFinish()
        {
            // Called by the mount's LoadBody callback, including when the mount body failed to
            // load. Earlier mount offsets are reset first, and the mount is shown and given the
            // rider's flip and update mode before it is attached.
            if (m_IsMounting)
            {
                this.DoUnMount();
            }
            m_IsMounting = true;
            m_MountActor.gameObject.SetActive(true);
            m_MountActor.SetFlipX(m_FlipX);
            m_MountActor.SetFlipY(m_FlipY);
            m_MountActor.SetUpdateMode((int)m_InvisbleUpdateMode);
            DoMount();
            if (m_OnMountFinish != null)
            {
                m_OnMountFinish();
            }
        }

        private void DoMount()
        {
            // Without a mount skeleton nothing is attached, and UpdateMount stays idle because the
            // transform remains null.
            if (m_MountActor.m_ISkeleton != null)
            {
                if (string.IsNullOrEmpty(m_MountHP))
                {
                    m_MountHpTransform = m_MountActor.m_RootTransform;
                }
                else
                {
                    // 获取骨骼
                    m_HpBone = m_MountActor.m_ISkeleton.Skeleton.FindBone(m_MountHP);
                    // m_MountHpTransform is the mount root in both cases; it only signals that
                    // mounting is active, while m_HpBone, when found, gives the exact seat
                    // position.
                    m_MountHpTransform = m_MountActor.m_RootTransform;
                }

                // The separator slot names stored on this actor are applied to the mount's
                // skeleton so the rider can sort between its parts.
                m_MountActor.SeparatorSkeleton(m_SeparatorSlotNames, m_SeparatorOrtingOrderIncreament, m_SeparatorBaseSortingOrder);
            }
        }

        private void DoUnMount()
        {
            // Returns the rider's root to its rest position once it no longer follows the mount.
            m_HpBone = null;
            m_MountHpTransform = null;
            m_RootTransform.localPosition = Vector3.zero;
        }

        protected virtual void UpdateMount()
        {
            // Moves this root onto the mount every frame. A seat bone's world coordinates are
            // converted through the mount's skeleton transform while the mount root's z is kept;
            // otherwise the mount root is used. m_MountOffset is added in both cases.
            if (m_IsMounting && m_MountHpTransform != null)
            {
                if (m_HpBone != null)
                {
                    Transform t = m_MountActor.m_RootTransform;
                    Vector3 pos = m_MountActor.m_SkeletonAnimation.transform.TransformPoint(new Vector3(m_HpBone.WorldX, m_HpBone.WorldY, 0));
                    pos.z = t.position.z;
                    m_RootTransform.position = pos + m_MountOffset;
                }
                else
                {
                    m_RootTransform.position = m_MountHpTransform.position + m_MountOffset;
                }
            }
        }

        public virtual void SetMountSeparatorSlotNames(string[] sSlotName, int sortingOrderIncreament, int baseSortingOrder)
        {
            // Ignored until a mount exists.
            if (m_MountActor != null)
            {
                m_MountActor.SetSeparatorSlotName(sSlotName, sortingOrderIncreament, baseSortingOrder);
            }
        }

        public void SetSeparatorSlotName(string[] sSlotName, int sortingOrderIncreament, int baseSortingOrder)
        {
            // 2个骨架配合完成
            m_SeparatorSlotNames = sSlotName;
            // Values are stored so a later SeparatorSkeleton call, such as from DoMount, can reuse
            // them.
            m_SeparatorOrtingOrderIncreament = sortingOrderIncreament;
            m_SeparatorBaseSortingOrder = baseSortingOrder;
            this.SeparatorSkeleton(sSlotName, sortingOrderIncreament, baseSortingOrder);
        }

        public virtual bool SeparatorSkeleton(string[] sSlotName, int sortingOrderIncreament, int baseSortingOrder)
        {
            // Splits rendering at the listed slots once per skeleton. A skeleton that already has
            // separator slots returns true unchanged. It returns false when none of the names
            // matched, when the stored name list is empty or when no skeleton exists.
            if (m_SkeletonAnimation != null && m_SeparatorSlotNames.Length > 0)
            {
                Spine.Skeleton skeleton = m_SkeletonAnimation.skeleton;
                List<Spine.Slot> separatorSlots = m_SkeletonAnimation.separatorSlots;
                if (separatorSlots.Count > 0)
                {
                    return true;
                }
                else
                {
                    separatorSlots.Clear();

                    for (int i = 0, n = sSlotName.Length; i < n; i++)
                    {
                        Spine.Slot slot = skeleton.FindSlot(sSlotName[i]);
                        if (slot != null)
                        {
                            separatorSlots.Add(slot);
                        }
                    }

                    if (separatorSlots.Count > 0)
                    {
                        SkeletonRenderSeparator.AddToSkeletonRenderer(m_SkeletonAnimation, this.m_SortingGroup.sortingLayerID
                            , 0, sortingOrderIncreament, baseSortingOrder);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// /// 坐骑，坐骑的模型
        /// </summary>
        /// <param name="mountBodyID">坐骑模型ID</param>
        /// <param name="mountHP">挂点名字</param>
        /// <param name="scale">缩放</param>
        /// <param name="offset">偏移量</param>
        public virtual void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, System.Action onMountFinish)
        {
            // Loads the mount body with its own scale; OnMountLoadFinish attaches it and then
            // calls onMountFinish.
            this.CreateMountActor();

            m_MountHP = mountHP;
            m_MountOffset = offset;
            m_OnMountFinish = onMountFinish;
            m_MountActor.LoadBody(mountBodyID, mountSlots, false, scale, false, OnMountLoadFinish);
        }

        /// <summary>
        /// 取消挂载
        /// </summary>
        public virtual void UnMount()
        {
            // Recycling the mount destroys its skeleton and cancels its loads, which also ends a
            // mount load in progress. The mount object is only deactivated, so the next Mount
            // reuses it.
            if (m_MountActor != null)
            {
                m_MountActor.OnRecycle();
            }
            if (m_IsMounting)
            {
                m_IsMounting = false;
                this.DoUnMount();
                if (m_MountActor != null)
                {
                    m_MountActor.gameObject.SetActive(false);
                }
            }
        }
        #endregion

        #region 插槽皮肤
        public virtual void ChangeSlotDisplay(string slotName, string attachmentName, int id)
        {
            ReplaceAttachmentReq req;
            // Existing requests for the slot are updated in place. The request is applied now when
            // a skeleton exists; otherwise BuildBody applies it through StartLoadAttachment.
            if (m_ReplaceAttachmentReqs.TryGetValue(slotName, out req))
            {
                req.strParams = attachmentName;
                req.targetSkinID = id;
            }
            else
            {
                req = new ReplaceAttachmentReq(slotName, attachmentName, id, false, m_IsSmall, OnAttachmentLoaded, m_ABLoadPriority);
                m_ReplaceAttachmentReqs.Add(slotName, req);
            }

            if (m_ISkeleton != null)
            {
                ReplaceAttachment(req);
            }
        }

        private void StartLoadAttachment()
        {
            foreach (var change in m_ReplaceAttachmentReqs.Values)
            {
                ReplaceAttachment(change);
            }
        }
        /// 替换附件
        private void ReplaceAttachment(ReplaceAttachmentReq changeSlot)
        {
            // A skin ID of 0 means no asset to load: any load is stopped and the slot shows the
            // named attachment from the body's own skins. Other IDs start the asset load, which
            // ends in OnAttachmentLoaded.
            if (changeSlot.targetSkinID == 0)
            {
                changeSlot.Stop();
                BuildSlotMap();
                if (m_SlotMap.ContainsKey(changeSlot.slotName))
                {
                    m_ISkeleton.Skeleton.SetAttachment(changeSlot.slotName, changeSlot.strParams);
                }
            }
            else
            {
                changeSlot.Start();
            }
        }

        protected virtual void OnAttachmentLoaded(ReplaceAttachmentReq slotReq)
        {
            SpineSurport.SkinReq skinReq = slotReq.skinReq;
            Spine.SkeletonData componentData = skinReq.Data.skeletonDataAsset.GetSkeletonData(false);
            if (componentData != null)
            {
                BuildSlotMap();
                if (slotReq.isSkeleton)
                {
                    LoadSkeletonAttachment(slotReq.skinReq, slotReq.slotName, null, slotReq.strParams, m_SlotMap);
                }
                else
                {
                    bool useSrcOffset = false;
                    ConfigData.dbcomponentcfg cmpCfg = DragonBonesConfig.Instance().GetDBComponentcfg(slotReq.skinReq.skinID);
                    if (cmpCfg != null)
                    {
                        useSrcOffset = cmpCfg.useSrcOffset;
                    }
                    for (int i = 0; i < skinReq.SkinNames.Count; i++)
                    {
                        Spine.Slot slot;
                        if (m_SlotMap.TryGetValue(slotReq.slotName, out slot))
                        {
                            Spine.Skin subSkinData = componentData.FindSkin(skinReq.SkinNames[i]);
                            if (subSkinData != null)
                            {
                                foreach (Spine.Skin.SkinEntry entry in subSkinData.GetAttachments())
                                {
                                    if (useSrcOffset)
                                    {
                                        Spine.RegionAttachment srcRegion = slot.Attachment as Spine.RegionAttachment;
                                        Spine.RegionAttachment changeRegion = entry.Attachment as Spine.RegionAttachment;
                                        if (srcRegion != null && changeRegion != null)
                                        {
                                            changeRegion.X = srcRegion.X;
                                            changeRegion.Y = srcRegion.Y;
                                            changeRegion.UpdateOffset();
                                        }
                                    }
                                    slot.Attachment = entry.Attachment;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }


        private void CancelRelaceAttachment()
        {
            // Stops every replacement load and forgets the requests, so a new body starts with
            // none.
            foreach (var req in m_ReplaceAttachmentReqs.Values)
            {
                req.Stop();
            }
            m_ReplaceAttachmentReqs.Clear();
        }
        #endregion

        #region 插槽图片
        public void ChangeSlotImage(string slotName, string iconName)
        {
            // An empty icon name cancels any pending image request and restores the slot's setup
            // attachment, or just restores it when none was pending.
            if (string.IsNullOrEmpty(iconName))
            {
                SpineSurport.RegionAttachmentReq req;
                if (m_ImageDisplayDataReqs != null && m_ImageDisplayDataReqs.TryGetValue(slotName, out req))
                {
                    req.Cancel();
                    m_ImageDisplayDataReqs.Remove(slotName);
                    if (m_ISkeleton != null)
                    {
                        m_ISkeleton.Skeleton.SetAttachment(req.slot.Data.Name, req.slot.Data.AttachmentName);
                    }
                }
                else
                {
                    if (m_ISkeleton != null)
                    {
                        Spine.Slot slot = m_ISkeleton.Skeleton.FindSlot(slotName);
                        if (slot != null)
                        {
                            m_ISkeleton.Skeleton.SetAttachment(slot.Data.Name, slot.Data.AttachmentName);
                        }
                    }
                }
            }
            else
            {
                if (m_ImageDisplayDataReqs == null)
                {
                    m_ImageDisplayDataReqs = new Dictionary<string, SpineSurport.RegionAttachmentReq>();
                }
                else
                {
                    SpineSurport.RegionAttachmentReq req;
                    if (m_ImageDisplayDataReqs.TryGetValue(slotName, out req))
                    {
                        req.Cancel();
                        m_ImageDisplayDataReqs.Remove(slotName);
                    }
                }

                // The icon name is mapped to its asset name before lookup. The request is always
                // stored, so BuildBody can apply it; it is applied now only when a skeleton
                // exists.
                iconName = Singleton<SpriteConfig>.Instance().GetMapAssetName(iconName);
                SpineSurport.RegionAttachmentReq newReq = SpineSurport.RegionAttachmentReq.Create(slotName, Singleton<SpriteConfig>.Instance().LookupSprite(iconName), iconName);
                if (m_ISkeleton != null)
                {
                    m_ImageDisplayDataReqs.Add(slotName, newReq);
                    ChangeSlotImage_Imp(newReq);
                }
                else
                {
                    m_ImageDisplayDataReqs.Add(slotName, newReq);
                }
            }
        }

        protected void ChangeSlotImage_Imp(SpineSurport.RegionAttachmentReq req)
        {
            // Binds the request to the slot and loads the image. Without an asset bundle name it
            // finishes at once with no region, which OnImageLoadFinish logs as a missing icon.
            Spine.Slot slot = m_ISkeleton.Skeleton.FindSlot(req.slotName);
            if (slot != null)
            {
                req.SetSlot(slot, OnImageLoadFinish);
                if (string.IsNullOrEmpty(req.assetBundleName))
                {
                    // 拉不动图
                    req.Finish(null, null);
                }
                else
                {
                    SpineSurport.SkeletonDataAssetManager.Instance.LoadSlotImage(req);
                }
            }
            else
            {
                Debug.LogError(string.Format("Spine[{0}][{1}]不存在插槽[{2}]",
                    m_BodySkinReq.Data.skeletonDataAsset.name, m_BodySkinReq.skinID, req.slotName));
            }
        }

        protected void OnImageLoadFinish(SpineSurport.RegionAttachmentReq req)
        {
            // Requests without a slot are ignored.
            if (req.slot != null)
            {
                // 返回NUll只是为了取消附件替换
                if (req.region != null)
                {
                    // 瑕疵，没有缩放影响了
                    Spine.RegionAttachment oldRegion = req.slot.Attachment as Spine.RegionAttachment;
                    if (oldRegion != null)
                    {
                        // A fresh attachment keeps the old one's placement and size, takes the
                        // loaded atlas region's image data and replaces the slot's attachment.
                        Spine.RegionAttachment newRegion = CreateRegionAttachment(req.spriteName, oldRegion);
                        Replace(newRegion, req.region);
                        req.slot.Attachment = newRegion;
                    }
                    else
                    {
                        // Only region attachments can take a custom image; other types fall back
                        // to the setup attachment.
                        m_ISkeleton.Skeleton.SetAttachment(req.slot.Data.Name, req.slot.Data.AttachmentName);
                        Debug.LogError("Spine[" + m_BodySkinReq.Data.skeletonDataAsset.name + "]的插槽[" + req.slot.Data.Name + "]类型不为区域插槽，无法使用自定义图片附件");
                    }

                    // The skeleton's update cache is rebuilt after the attachment change.
                    m_ISkeleton.Skeleton.UpdateCache();
                }
                else
                {
                    Debug.LogError("不存在图标【" + req.spriteName + "】");
                }
            }
        }

        protected void Replace(Spine.RegionAttachment attachment, Spine.AtlasRegion region)
        {
            // Copies the atlas region's texture, UVs, trim offsets and sizes, then recomputes the
            // attachment's corner offsets from them.
            attachment.RendererObject = region;
            attachment.SetUVs(region.u, region.v, region.u2, region.v2, region.rotate);
            attachment.RegionOffsetX = region.offsetX;
            attachment.RegionOffsetY = region.offsetY;
            attachment.RegionWidth = region.width;
            attachment.RegionHeight = region.height;
            attachment.RegionOriginalWidth = region.originalWidth;
            attachment.RegionOriginalHeight = region.originalHeight;
            attachment.UpdateOffset();
        }

        protected Spine.RegionAttachment CreateRegionAttachment(string name, Spine.RegionAttachment target)
        {
            // Copies only placement and size from target; color and image data are left at
            // defaults for Replace to fill.
            Spine.RegionAttachment newAttachment = new Spine.RegionAttachment(name);
            newAttachment.X = target.X;
            newAttachment.Y = target.Y;
            newAttachment.Rotation = target.Rotation;
            newAttachment.ScaleX = target.ScaleX;
            newAttachment.ScaleY = target.ScaleY;
            newAttachment.Width = target.Width;
            newAttachment.Height = target.Height;
            return newAttachment;
        }

        protected void StartLoadImageDisplay()
        {
            if (m_ImageDisplayDataReqs != null)
            {
                // Iterates over a copy, so changes made to the dictionary while requests are
                // applied cannot break the loop.
                foreach (SpineSurport.RegionAttachmentReq req in m_ImageDisplayDataReqs.Values.ToArray())
                {
                    ChangeSlotImage_Imp(req);
                }
            }
        }
        protected void CanelAllImageDisplayReq()
        {
            // Cancels every image request and forgets it, so nothing lands on a destroyed
            // skeleton.
            if (m_ImageDisplayDataReqs != null)
            {
                foreach (var req in m_ImageDisplayDataReqs)
                {
                    req.Value.Cancel();
                }
                m_ImageDisplayDataReqs.Clear();
            }
        }
        #endregion

        #region 子骨架
        /// <summary>
        /// Receives components that name a follow slot but no root bone; this class ignores them,
        /// and subclasses may override it.
        /// </summary>
        protected virtual void CreateSubSkeleton(List<SpineSurport.SkinReq> skinReqs)
        {
        }
        public virtual void AddSkeletonSlot(string slotName, string separatorSlotName, int id)
        {
            // Same flow as ChangeSlotDisplay, but the request is marked as a skeleton, so
            // OnAttachmentLoaded builds a child skeleton. The second argument is stored as
            // strParams and later passed as the separator slot name.
            ReplaceAttachmentReq req;
            if (m_ReplaceAttachmentReqs.TryGetValue(slotName, out req))
            {
                req.strParams = separatorSlotName;
                req.targetSkinID = id;
            }
            else
            {
                req = new ReplaceAttachmentReq(slotName, separatorSlotName, id, true, m_IsSmall, OnAttachmentLoaded, m_ABLoadPriority);
                m_ReplaceAttachmentReqs.Add(slotName, req);
            }

            if (m_ISkeleton != null)
            {
                ReplaceAttachment(req);
            }
        }

        public void ChangeFollowActorSlotDisplay(string followSlotName, string slotName, string attachmentName, int id)
        {
            // Forwards the change to the follow actor on that slot; unknown slots are ignored.
            FollowSpineActor followActor;
            if (m_FollowActors.TryGetValue(followSlotName, out followActor))
            {
                followActor.followActor.ChangeSlotDisplay(slotName, attachmentName, id);
            }
        }

        protected virtual FollowSpineActor CreateSkeletonActor(SpineActor parent, string targetSlotName, string followBone, string cmpRootBone, string separatorSlotName, int skinID)
        {
            // The follow actor is registered under its target slot before its body is built. It
            // lives on a child object of the parent's root named f_slot_skinID. listenAnimEvent
            // comes from the component config.
            FollowSpineActor fsActor = new FollowSpineActor();
            fsActor.ownerActor = parent;
            fsActor.separatorSlotName = separatorSlotName;
            m_FollowActors.Add(targetSlotName, fsActor);
            GameObject go = new GameObject(string.Format("f_{0}_{1}", targetSlotName, skinID));
            go.transform.SetParent(parent.m_RootTransform, false);

            fsActor.attachBoneName = followBone;
            fsActor.cmpRootBoneName = cmpRootBone;
            fsActor.followActor = go.AddComponent<SpineActor>();
            ConfigData.dbcomponentcfg cfg = DragonBonesConfig.Instance().GetDBComponentcfg(skinID);
            fsActor.listenAnimEvent = cfg.listenAnimEvent;

            return fsActor;
        }

        protected void LoadSkeletonAttachment(SpineSurport.SkinReq skinReq, string followSlot, string cmpRootBone, string separatorSlotName, Dictionary<string, Spine.Slot> slotMap, int orderOffset = 0)
        {
            // The follow bone is the bone owning the target slot, and the component's root bone
            // defaults to that bone's name. Slots missing from the map are logged and skipped.
            Spine.Slot slot;
            if (slotMap.TryGetValue(followSlot, out slot))
            {
                string boneName = slot.Bone.Data.Name;
                string cmpRootBoneName = boneName;
                if (!string.IsNullOrEmpty(cmpRootBone))
                {
                    cmpRootBoneName = cmpRootBone;
                }
                LoadSkeletonAttachmentByBone(skinReq, followSlot, boneName, cmpRootBoneName, separatorSlotName);
            }
            else
            {
                Debug.LogError(m_ISkeleton.SkeletonDataAsset.name + "不存在插槽" + followSlot + ",无法创建子骨架");
            }
        }

        protected void LoadSkeletonAttachmentByBone(SpineSurport.SkinReq skinReq, string targetSlotName, string followBoneName, string cmpRootBoneName, string separatorSlotName, int orderOffset = 0)
        {
            FollowSpineActor fsActor;
            // Reuses the follow actor already on this slot, so loading again replaces its skeleton
            // instead of adding a second one.
            if (!m_FollowActors.TryGetValue(targetSlotName, out fsActor))
            {
                fsActor = CreateSkeletonActor(this, targetSlotName, followBoneName, cmpRootBoneName, separatorSlotName, skinReq.skinID);
            }

            fsActor.attachBoneName = followBoneName;
            fsActor.m_cmpBodySkinReq = skinReq;
            fsActor.followActor.BuildCmpBody(fsActor, orderOffset);

            // A new child skeleton immediately gets the parent's raw tint; later updates come
            // through DoUpdateColor.
            if (fsActor.followActor.m_ISkeleton != null)
            {
                fsActor.followActor.UpdateColor_Imp(this.m_UnityColor.Value);
            }
        }

        public virtual void BuildCmpBody(FollowSpineActor fsActor, int orderOffset = 0)
        {
            // Builds a child skeleton from the follow actor's loaded request, copying the owner's
            // flip, sorting, shader type and current state. The sort order is offset by
            // orderOffset, and the animation state is set at speed 1.
            this.CreateRoot();
            DestroySkeleton();

            CreateSpineComponent(fsActor.m_cmpBodySkinReq.Data.skeletonDataAsset);
            this.CreateSkeletonSkinWithNoCmp(this.m_ISkeleton, fsActor.m_cmpBodySkinReq.SkinNames);
            //翻转
            this.SetFlipX(fsActor.ownerActor.GetFlipX());
            this.SetSortingLayer(fsActor.ownerActor.m_SortingGroup.sortingLayerName);
            this.SetSortingOrder(fsActor.ownerActor.m_SortingGroup.sortingOrder + orderOffset);
            this.SetShaderType(fsActor.ownerActor.m_ZTest == s_shaderTypeAlways ? (int)CustomShaders.ShaderType.Always : (int)CustomShaders.ShaderType.LessEqual);
            this.SetAnimationState(fsActor.ownerActor.m_StateID, 1.0f);
            this.CreateFollow(fsActor);
        }

        private void InitWithActor(SpineActor actor)
        {
        }

        protected virtual void CreateFollow(FollowSpineActor fsActor)
        {
            // Makes the component's root bone follow the owner's attach bone. The chain from that
            // bone up to the skeleton root is collected, capped at 50 bones, and spawned top-down
            // as SkeletonUtility bones in Override mode. A BoneFollower on the lowest one tracks
            // the owner's bone.
            Spine.Bone rootBone = m_ISkeleton.Skeleton.FindBone(fsActor.cmpRootBoneName);
            if (rootBone != null)
            {
                SkeletonUtility utility = m_SkeletonAnimation.gameObject.AddComponent<SkeletonUtility>();
                utility.boneRoot = m_SkeletonAnimation.transform;

                List<Spine.Bone> bones = new List<Spine.Bone>();
                Spine.Bone b = rootBone;
                do
                {
                    bones.Add(b);
                    b = b.Parent;
                    if (bones.Count > 50)
                    {
                        Debug.LogError(m_ISkeleton.Skeleton.Data.Name + "子骨架骨骼层级深度超过50");
                        break;
                    }
                } while (b != null);

                GameObject rootBoneGameObject = null;
                // Example: a chain root, hip, back with back as rootBone gives the list [back,
                // hip, root]. Root spawns under the skeleton, the loop spawns hip under it, and
                // back spawns under hip.
                if (bones.Count >= 2)
                {
                    //骨架根骨骼使用Mix，其他骨骼使用Override
                    GameObject go = utility.SpawnBone(bones[bones.Count - 1], m_SkeletonAnimation.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                    for (int i = bones.Count - 2; i >= 1; i--)
                    {
                        go = utility.SpawnBone(bones[i], go.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                    }
                    rootBoneGameObject = utility.SpawnBone(rootBone, go.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                }
                else
                {
                    rootBoneGameObject = utility.SpawnBone(rootBone, m_SkeletonAnimation.transform, SkeletonUtilityBone.Mode.Override, true, true, true);
                }
                BoneFollower follower = rootBoneGameObject.AddComponent<BoneFollower>();
                follower.skeletonRenderer = fsActor.ownerActor.m_SkeletonAnimation;
                follower.SetBone(fsActor.attachBoneName);
                follower.followBoneRotation = true;
                follower.followLocalScale = true;
                follower.followSkeletonFlip = true;
                follower.followXYPosition = true;
                follower.followZPosition = true;
            }
            else
            {
                Debug.LogError(m_ISkeleton.Skeleton.Data.Name + "不存在骨骼" + fsActor.attachBoneName);
            }
        }

        protected virtual void ReleaseFollowActor()
        {
            // Each follow actor is recycled first so its requests and effects stop, then its
            // object is destroyed.
            foreach (FollowSpineActor fsActor in m_FollowActors.Values)
            {
                fsActor.followActor.RecycleSelf();
                GameObject.Destroy(fsActor.followActor.gameObject);
            }
            m_FollowActors.Clear();
        }

        /// <summary>
        /// 播放跟随角色动画状态
        /// </summary>
        protected void SetFollowActorAnimationState(int iStateID, float speed = 1.0f, int iLeaveStateID = -1, int loopMode = -1)
        {
            // Only follow actors that do not listen to animation events mirror this actor's state;
            // no finish callback is passed to them.
            if (m_FollowActors.Count > 0)
            {
                foreach (FollowSpineActor fsActor in m_FollowActors.Values)
                {
                    if (!fsActor.listenAnimEvent)
                    {
                        fsActor.followActor.SetAnimationState(iStateID, speed, null, iLeaveStateID, loopMode);
                    }
                }
            }
        }

        protected void SetFollowActorAnimationStateWithProgress(int iStateID, float progress, float speed = 1.0f, int iLeaveStateID = -1, int loopMode = -1)
        {
            if (m_FollowActors.Count > 0)
            {
                foreach (FollowSpineActor fsActor in m_FollowActors.Values)
                {
                    if (!fsActor.listenAnimEvent)
                    {
                        fsActor.followActor.SetAnimationStateWithProgress(iStateID, progress, speed, null, iLeaveStateID, loopMode);
                    }
                }
            }

        }
        /// <summary>
        /// 骨骼动画事件获得返回跟随者骨骼动画状态
        /// </summary>
        /// <param name="iStateID"></param>
        protected void HandleFollowActorAnimationState(int iStateID)
        {
            // Listening follow actors switch state when this actor's animation fires an event, at
            // speed 1 with their configured loop and leave rules.
            if (m_FollowActors.Count > 0)
            {
                foreach (FollowSpineActor fsActor in m_FollowActors.Values)
                {
                    if (fsActor.listenAnimEvent)
                    {
                        fsActor.followActor.SetAnimationState(iStateID);
                    }
                }
            }
        }

        #endregion
    }
}
