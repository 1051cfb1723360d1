/*
 * Drives one DragonBones skeleton actor in a Unity scene or UI. A body armature and its decorative
 * slot parts are loaded asynchronously by config ID, then the armature is built under a created
 * Root transform and slot displays are swapped in as each part arrives. The body request starts
 * first. Slot requests are created up front but started only after the body is built, and a
 * counter of finished slots lets OnAllFinish run once to fade in, resume animation, refresh the
 * shadow and fire the load callback. Color, flip, sorting, scale, slot effects and image swaps are
 * kept in fields, so calls made before the armature exists are applied when it is built. A second
 * actor of the same type can be mounted as a child: Update keeps this actor's root on one of the
 * mount's bones, and flip, sorting and animation calls are forwarded to the mount.
 */
using UnityEngine;
using DragonBones;
using ConfigData;
using EntitySystem;
using System.Collections.Generic;
using System.Linq;
using AssetBundleSystem;
using EffectSystem;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Common;

namespace ActorSystem
{
    /// <summary>
    /// Each instance owns at most one armature component at a time, rebuilt whenever a body
    /// finishes loading. It implements IActor, so callers drive it through that interface or
    /// through the Show, Hide and OnRecycle lifecycle.
    /// </summary>
    public class DragonBonesActor : MonoBehaviour, IActor  
    {
        /// <summary>
        /// Null until BuildBody creates it. Most setters check for null and only store their value,
        /// and BuildBody or OnAllFinish applies the stored value to the new armature.
        /// </summary>
        protected UnityArmatureComponent m_ArmatureComponent = null;
        // 记录本次穿戴已经加载的Slot数量
        protected int m_SlotLoaderNum = 0;

        //记录Body是否已经加载完成
        protected bool m_LoadBodyFinish = false;

        // 层
        protected int m_SortingLayerID = 0;
        // 在层里的排序权值
        protected int m_SortingOrder = 0;
        // 是否翻转
        protected bool m_FlipX = false;
        // 是否Y翻转
        protected bool m_FlipY = false;
        // 是否是ugui
        protected bool m_IsGui = false;
        // 是否softclip
        protected bool m_IsSoftClip = false;
        /// <summary>
        /// The body request that is pending or already done. LoadBody and CancelLoad release the
        /// previous one before replacing it, so only one body request is live.
        /// </summary>
        protected DragonDataLoadReq m_CurBodyLoadReq = null;
        /// <summary>
        /// Load callback waiting to fire. OnAllFinish calls it once, or it is called early when a
        /// new LoadBody or InvokeLoadFinish replaces it.
        /// </summary>
        protected System.Action m_OnActorLoadFinish = null;

        /// <summary>
        /// Slot part requests keyed by slot key. Its Count is the number of OnSlotLoadFinish calls
        /// that OnAllFinish waits for, compared against m_SlotLoaderNum.
        /// </summary>
        protected Dictionary<string, DragonDataLoadReq> m_DragonSlotInfos = new Dictionary<string, DragonDataLoadReq>();
        //记录Slot效果
        protected Dictionary<int,SlotEffectInfo> m_SlotEffectInfo =new Dictionary<int, SlotEffectInfo>();

        /// <summary>
        /// Only the root move tween is held here; CleanMoveTweener kills it before a new move
        /// starts.
        /// </summary>
        protected Tweener m_Tweener = null;
        protected BlendMode m_DragonboneShader = BlendMode.Normal;
        protected SortingMode m_SortingMode = SortingMode.SortByOrder;
        /// <summary>
        /// Layer name used until SetSortingLayer changes it. RecycleSelf restores this same name.
        /// </summary>
        protected string m_SortingLayer = "ITBuilding";

        /// <summary>
        /// m_Scale follows SetScale, while m_loadScale keeps the scale passed to the latest
        /// LoadBody and is returned by GetLoadScale.
        /// </summary>
        protected float m_Scale = 0.4f;
        protected float m_loadScale = 0.4f;
        protected Vector3 m_ScaleVector3 = Vector3.one;
        /// <summary>
        /// True while the armature is detached from the factory clock (see StopAnimation).
        /// BuildBody also reads it to decide whether a freshly built armature starts detached.
        /// </summary>
        private bool m_StopAnimation = false;

        /// <summary>
        /// Fade-in duration used by the next OnAllFinish. A value of zero or less means no fade,
        /// and OnAllFinish sets it back to -1 after use, so a fade runs once per load.
        /// </summary>
        protected float m_FadeInTime = -1f;

        public int m_bodyID;

        /// <summary>
        /// Additive color driven by Twinkle. Update copies it to the armature's AddColor only on
        /// frames where its Update returns true.
        /// </summary>
        protected Common.LerpDataEx<Color> m_SlashColor = new LerpDataEx<Color>(Color.black,Color.black,(x,y,z)=>Color.Lerp(x,y,z));
        /// <summary>
        /// Multiplicative tint set by SetColor and FadeToColor. DoUpdateColor multiplies its alpha
        /// by m_FadeInAlpha before applying it.
        /// </summary>
        protected Common.LerpDataEx<Color> m_UnityColor = new LerpDataEx<Color>(Color.white,Color.white,(x,y,z)=>Color.Lerp(x,y,z));
        /// <summary>
        /// Load fade multiplier. OnAllFinish either animates it from 0 to 1 or resets it to 1.
        /// </summary>
        protected Common.LerpDataEx<float> m_FadeInAlpha = new LerpDataEx<float>(1f,1f,(x,y,z)=>Mathf.Lerp(x,y,z));
        protected System.Action m_OnFadeFinish = null;
        
        /// <summary>
        /// Parent of the armature GameObject. Scale, mount following and DOLocalMove act on this
        /// root, while SetOffset moves this actor's own transform, so the two positions stack
        /// instead of overwriting each other.
        /// </summary>
        public Transform m_RootTransform;
        /// <summary>
        /// Body footprint at the current scale, taken from BodyCfg size or from the scale alone.
        /// CheckCulling and RayHitPerspective read it.
        /// </summary>
        protected float m_Width = 1f;
        protected float m_Height = 1f;

        private bool m_EableRayHit = true;
		
        protected GameObject m_Shadow = null;
        protected dbbodyconfig m_BodyCfg = null;
        protected bool m_ShowShadow = false;
        protected ShadowNode m_shadowNode = null;

        // 骨骼相关
        // 是否正在挂载
        protected bool m_IsMounting = false;
        // 骨骼模型
        protected DragonBonesActor m_MountActor = null;
        // 骨骼绑定的宿主transform
        protected Transform m_MountHpTransform = null;
        // 骨骼挂载点
        protected string m_MountHP = null;
        //骨骼偏移
        protected Vector3 m_MountOffset = Vector3.zero;
        /// <summary>
        /// Bone on the mount whose global position Update follows. It is null when the mount has no
        /// bone of that name, in which case Update follows the mount's root transform instead.
        /// </summary>
        protected Bone m_HpBone = null;

        /// <summary>
        /// HUD anchor offsets derived from the body config's headPos and bottomPos by
        /// FlushHudOffset.
        /// </summary>
        protected Vector3 m_HudOffset = Vector3.zero;
        protected Vector3 m_BottomHudOffset = Vector3.zero;

        /// <summary>
        /// Animation controller bound to the armature in BuildBody. State, speed and stop calls
        /// forward into it, and OnAllFinish and Show call ResumeState so a state set before loading
        /// starts playing.
        /// </summary>
        protected ActorAnimator.DragonBoneAnimControl m_DragonBoneAnimControl = new ActorAnimator.DragonBoneAnimControl();

        // 特效记录
        protected List<int> m_EffectHandle = null;
        /// <summary>
        /// The latest sub-slot display change. It is kept after being applied, so OnAllFinish can
        /// reapply it to a rebuilt body.
        /// </summary>
        protected SubSlotLoadReq m_subSlotLoadReq = null;

        /// <summary>
        /// Image swaps keyed by slot name. An entry waits here until the armature exists or its
        /// asset finishes loading, and is removed on finish or dropped on cancel.
        /// </summary>
        protected Dictionary<string, ImageDisplayDataReq> m_ImageDisplayDataReqs = null;

        private bool flushUpdate = false;

        void Awake()
        {
            
        }

        /// <summary>
        /// Enabling and disabling the GameObject map to Show and Hide, so a deactivated actor has
        /// its armature detached from the clock and resumes when re-enabled.
        /// </summary>
        void OnEnable()
        {
            Show();
        }

        void OnDisable()
        {
            Hide();
        }

        // Update is called once per frame
        void Update()
        {
            // While mounted, this actor's root is moved every frame to the mount point, so it
            // rides along with the mount's animation.
            if (m_IsMounting && m_MountHpTransform != null)
            {
                if (m_HpBone != null)
                {
                    // The bone's global coordinates are in the mount armature's space and are
                    // scaled by the mount's scale. For example, a bone at (100, 50) with mount
                    // scale 0.4 gives (40, 20), then the mount offset is added; z comes from the
                    // mount root.
                    float x = m_HpBone.global.x * m_MountActor.m_Scale;
                    float y = m_HpBone.global.y * m_MountActor.m_Scale;
                    this.m_RootTransform.localPosition = (new Vector3(x, y, this.m_MountHpTransform.localPosition.z) + this.m_MountOffset);
                }
                else
                {
                    // With no bone, the root matches the mount root's world position plus the
                    // offset, so it moves only when the whole mount moves.
                    this.m_RootTransform.position = this.m_MountHpTransform.position + this.m_MountOffset;
                }
            }

            if (this.m_ArmatureComponent != null)
            {
                // The additive color is applied only on frames where the lerp's Update returns
                // true.
                if (m_SlashColor.Update(Time.deltaTime) )
                {
                    m_ArmatureComponent.AddColor = m_SlashColor.Value;
                }

                // Tint and fade alpha are handled together in UpdateColor because both feed the
                // same UnityColor.
                UpdateColor();
            }
        }

        void LateUpdate()
        {
            if (flushUpdate && m_ArmatureComponent != null)
            {
                flushUpdate = false;
                m_ArmatureComponent.armature.AdvanceTime(0.01f);
            }
        }

        private void UpdateColor()
        {
            // Both lerps are advanced in separate statements rather than joined with ||, so the
            // fade keeps advancing even on a frame where the tint reports a change.
            bool b = this.m_UnityColor.Update(Time.deltaTime);
            if ( this.m_FadeInAlpha.Update(Time.deltaTime))
                b = true;

            if ( b )
            {
                DoUpdateColor();
            }
        }

        void DoUpdateColor()
        {
            Color c = this.m_UnityColor.Value;
            // The fade multiplies the tint's alpha. For example, tint alpha 0.8 and fade 0.5 give
            // a final alpha of 0.4.
            c.a *= this.m_FadeInAlpha.Value;
            this.m_ArmatureComponent.UnityColor = c;

            // The shadow follows the body's final alpha, so it fades in and out together with the
            // body.
            if (this.m_ShowShadow && m_shadowNode != null)
                this.m_shadowNode.SetAlpha(c.a);
        }

        public void SetSortingLayer(string sortLayer)
        {
            this.m_SortingLayer = sortLayer;
            // The numeric ID is cached because shadow Init and GetSortID use the ID rather than
            // the name.
            m_SortingLayerID = SortingLayer.NameToID(m_SortingLayer);
            if (m_ArmatureComponent != null)
            {
                m_ArmatureComponent.sortingLayerName = m_SortingLayer;
            }

            if (m_MountActor != null)
                m_MountActor.SetSortingLayer(sortLayer);

            // The shadow is refreshed because its layer ID is set only when SetShadowState calls
            // Init.
            flushShadow();
        }
        public void SetSortingOrder(int sortOrder)
        {
            this.m_SortingOrder = sortOrder;
            if (m_ArmatureComponent != null)
            {
                m_ArmatureComponent.sortingOrder = this.m_SortingOrder;
            }
        
            if (m_MountActor != null)
                m_MountActor.SetSortingOrder(sortOrder);
        }

        public void ShowShadow(bool show)
        {
            // The shadow is refreshed only when the flag actually changes.
            if (this.m_ShowShadow != show)
            {
                this.m_ShowShadow = show;
                flushShadow(); 
            }
        }

        void SetShadowState(float scaleX,float scaleY,float offsetX,float offsetY)
        {
            // The shadow is instantiated lazily from the preloaded prefab the first time it is
            // needed, and parented without keeping world position so it sits at this actor's
            // origin.
            if (m_shadowNode == null)
            {
                GameObject go = GameObject.Instantiate(PreloadResource.Instance.entityShadow);
                go.transform.SetParent(this.transform,false);
                this.m_shadowNode = go.GetComponent<ShadowNode>();
            }

            m_shadowNode.EnableShadow = m_ShowShadow;

            // The X offset is scaled and mirrored when flipped. For example, offset 1 at scale 0.4
            // gives 0.4, or -0.4 with FlipX.
            offsetX = m_FlipX ? -1f*offsetX*m_Scale : offsetX*m_Scale;
            
            // An ID of 0 means the layer has not been resolved yet, for example before
            // SetSortingLayer or BuildBody has run, so it is looked up from the current name.
            if (m_SortingLayerID == 0)
            {
                m_SortingLayerID = SortingLayer.NameToID(m_SortingLayer);
            }

            // Order minus one draws the shadow just behind the body on the same layer. Size and Y
            // offset are multiplied by the actor scale, like X.
            m_shadowNode.Init(m_SortingLayerID,m_SortingOrder-1,scaleX*m_Scale,scaleY*m_Scale,offsetX,offsetY*m_Scale);
            flushShadowShader();

            // Before any armature exists the shadow starts invisible, matching a body that has not
            // appeared yet.
            if (m_ArmatureComponent != null)
                m_shadowNode.SetAlpha(m_ArmatureComponent.UnityColor.a);
            else
                m_shadowNode.SetAlpha(0f);
        }

        protected void flushShadowShader()
        {
            // The shadow's queue and shader type follow the body's blend mode. Always uses the
            // transparent queue with the Always type, and every other mode uses the fixed queue
            // with the LessEqual type.
            if (this.m_DragonboneShader == BlendMode.Always)
            {
                this.m_shadowNode.SetRenderQueue((int)RenderQueue.Transparent,ActionSystem.SpineActor.s_shaderTypeAlways);
            }
            else
            {
                this.m_shadowNode.SetRenderQueue(4000 - 1450,ActionSystem.SpineActor.s_shaderTypeLessEqual);
            }
        }

        protected void flushShadow()
        {
            // Shadow data comes from the body config's shadow array as scaleX, scaleY, offsetX,
            // offsetY; otherwise it is derived from the size array; otherwise the shadow is
            // disabled. m_BodyCfg must be set whenever the shadow is shown.
            if ( this.m_ShowShadow)
            {
                if (m_BodyCfg.shadow != null)
                {
                    this.SetShadowState(m_BodyCfg.shadow[0],m_BodyCfg.shadow[1],m_BodyCfg.shadow[2],m_BodyCfg.shadow[3]);
                }
                else if (m_BodyCfg.size != null)
                {
                    // For example, size [4, 2] gives shadow scales 2 and 0.5 with no offset, which
                    // at actor scale 0.4 become 0.8 and 0.2 in SetShadowState.
                    this.SetShadowState(m_BodyCfg.size[0]/2f,m_BodyCfg.size[1]/4f,0f,0f);
                }
                else if (m_shadowNode != null)
                {
                    this.m_shadowNode.EnableShadow = false;
                }
            }
            else
            {
                if (m_shadowNode != null)
                {
                    this.m_shadowNode.EnableShadow = m_ShowShadow;
                }
            }
        }

        /// <summary>
        /// Reads m_BodyCfg.size, so a body config must already be set by an ID-based LoadBody. The
        /// footprint, HUD offsets and shadow are all recomputed from the new scale.
        /// </summary>
        public void SetScale(float scale)
        {
            this.m_Scale = scale;

            if (m_BodyCfg.size != null)
            {
                this.m_Width = m_BodyCfg.size[0] * this.m_Scale;
                this.m_Height = m_BodyCfg.size[1] * this.m_Scale;
            }
            else
            {
                this.m_Width = this.m_Scale;
                this.m_Height = this.m_Scale;
            }
            FlushHudOffset();
            this.flushShadow(); 

            if ( m_RootTransform != null)
            {
                // The root is scaled when it exists; otherwise this transform is scaled, because
                // there is nothing below it to scale yet.
                m_RootTransform.localScale = m_ScaleVector3 * m_Scale;
            }
            else
            {
                this.transform.localScale = m_ScaleVector3 * m_Scale;
            }

        }

        public float GetScale()
        {
            return m_Scale;
        }

        public float GetLoadScale()
        {
            return this.m_loadScale;
        }

        public Vector3 GetHudOffset()
        {
            return this.m_HudOffset;
        }

        public Vector3 GetBottomHudOffset()
        {
            return this.m_BottomHudOffset;
        }

        /// <summary>
        /// Pauses or resumes by detaching the armature from the factory clock. Only a change of the
        /// flag does anything, so repeated calls with the same value are ignored.
        /// </summary>
        public void StopAnimation(bool stop)
        {
            if (m_StopAnimation != stop)
            {
                m_StopAnimation = stop;
                
                if (m_ArmatureComponent != null)
                {
                    if (m_ArmatureComponent.armature != null)
                    {
                        // 这里不能调用animation.Stop
                        if (m_StopAnimation)
                        {
                            // With no clock, the armature is no longer advanced each frame but
                            // keeps its current pose and animation state.
                            this.m_ArmatureComponent.armature.clock = null;
                        }
                        else 
                        {
                            // Reattaching the shared factory clock resumes playback from where it
                            // paused.
                            this.m_ArmatureComponent.armature.clock = UnityFactory.factory.clock;
                        }
                    }
                    else 
                    {
                        // The component is still referenced but its armature is gone, so there is
                        // nothing to attach the clock to.
                        Debug.LogErrorFormat("骨架已经销毁：{0}",m_ArmatureComponent.armatureName);
                    }
                }
            }
        }

        protected void FlushHudOffset()
        {
            // s is the armature GameObject's local scale. It is 1 in world mode before the
            // armature exists and 100 for GUI, where the armature's own scale is not yet
            // available.
            float s = 1f;
            if (m_ArmatureComponent != null)
            {
                s = m_ArmatureComponent.transform.localScale.x;
            }
            else if ( m_IsGui)
            {
                s = 100f;
            }

            m_HudOffset = Vector3.zero;
            if (m_BodyCfg != null)
            {
                if (m_BodyCfg.headPos != null && m_BodyCfg.headPos.Count>0)
                {
                    // For example, headPos [1, 2] at scale 0.4 with s = 1 gives a HUD offset of
                    // (0.4, 0.8, 0).
                    m_HudOffset.x = m_BodyCfg.headPos[0] * this.m_Scale * s;
                    m_HudOffset.y = m_BodyCfg.headPos[1] * this.m_Scale * s;
                    m_HudOffset.z = 0f;
                }

                if (m_BodyCfg.bottomPos != null && m_BodyCfg.bottomPos.Count > 0)
                {
                    m_BottomHudOffset.x = m_BodyCfg.bottomPos[0] * this.m_Scale * s;
                    m_BottomHudOffset.y = m_BodyCfg.bottomPos[1] * this.m_Scale * s;
                    m_BottomHudOffset.z = 0f;
                }
            }
        }

        public bool GetFlipX()
        {
            return this.m_FlipX;
        }

        public void SetShaderType(int typo)
        {
            // The int is cast directly to BlendMode and stored, so BuildBody applies it to
            // armatures built later.
            m_DragonboneShader = (BlendMode)typo;
            if (this.m_ArmatureComponent != null)
            {
                // BODY视同自己, SLOT的SHADER视同BODY
                this.m_ArmatureComponent.blendMode = m_DragonboneShader;
            }

            // An existing shadow switches its queue and shader type to match the new blend mode.
            if (this.m_shadowNode != null)
            {
                flushShadowShader();
            }
        }

        public virtual void SetShaderRenderQueue(int renderQueue,int zTest)
        {

        }

        public void SetFlipX(bool flip)
        {
            this.m_FlipX = flip;

            if (this.m_ArmatureComponent != null)
            {
                // A body built later gets the stored flip from BuildBody.
                this.m_ArmatureComponent.armature.flipX = this.m_FlipX;
            }

            // 由于挂载角色在衣服层与动作层中， 方向只由该角色的方向决定
            if (this.m_IsMounting)
            {
                this.m_MountActor.SetFlipX(this.m_FlipX);
            }
        }

        public void SetFlipY(bool flip)
        {
            this.m_FlipY = flip;

            if (this.m_ArmatureComponent != null)
            {
                this.m_ArmatureComponent.armature.flipY = this.m_FlipY;
            }

            // 由于挂载角色在衣服层与动作层中， 方向只由该角色的方向决定
            if (this.m_IsMounting)
            {
                this.m_MountActor.SetFlipY(flip);
            }
        }

        public void SetOffset(Vector3 offset)
        {
            // Moves this actor's own transform. The root and armature beneath it keep their local
            // positions.
            this.transform.localPosition = offset;
        }

        public void EnableRayHit(bool enable)
        {
            this.m_EableRayHit = enable;
        }

        /// <summary>
        /// Hit testing works in the armature's local space: the world point is converted and passed
        /// to ContainsPoint, and any returned slot counts as a hit. On a miss, the mount is tested
        /// next.
        /// </summary>
        public bool RayHit(Vector3 pos, Ray ray)
        {
            if ( ! this.m_EableRayHit)
                return false;

            bool hit = false;
            if (m_ArmatureComponent != null)
            {
                Vector3 p = this.m_ArmatureComponent.transform.InverseTransformPoint(pos);
                hit = this.m_ArmatureComponent._armature.ContainsPoint(p.x, p.y) != null;
            }
            if (!hit && m_IsMounting)
            {
                hit = this.m_MountActor.RayHit(pos, ray);
            }
            return hit;
        }

        public bool RayHitPerspective(Vector3 pos)
        {
            if (!this.m_EableRayHit)
                return false;

            bool hit = false;
            if (m_ArmatureComponent != null)
            {
                Vector3 p = this.m_ArmatureComponent.transform.InverseTransformPoint(pos);
                // Adds a depth test: the point's local z must lie within plus or minus the body
                // height, in addition to falling inside a slot.
                hit = (Mathf.Abs(p.z) <= this.m_Height) && this.m_ArmatureComponent._armature.ContainsPoint(p.x, p.y) != null;
            }
            if (!hit && m_IsMounting)
            {
                hit = this.m_MountActor.RayHitPerspective(pos);
            }
            return hit;
        }


        public void SetAnimationState(int iStateID,float speed = 1f, UnityEngine.Events.UnityAction<int> OnStateFinish = null, int iLeaveStateID = -1, int loopMode = -1)
        {
			// The mount gets the same state but a null finish callback, so only this actor reports
			// when the state finishes.
			m_DragonBoneAnimControl.SetAnimationState(iStateID,speed,OnStateFinish,iLeaveStateID,loopMode);

            if ( m_IsMounting)
            {
                if (m_MountActor != null)
                {
                    m_MountActor.SetAnimationState(iStateID,speed,null,iLeaveStateID,loopMode);
                }
            }
        }

        public void SetSlotAnimationState(string slotName,int animationID,int playerTimes)
        {
            if (this.m_ArmatureComponent != null)
            {
                // The numeric ID is mapped to an animation name. Unknown IDs, and calls before the
                // armature exists, do nothing.
                dbanimationstate a = ActorAnimator.AnimationNameKey.Get(animationID);
                if (a != null)
                {
                    this.m_ArmatureComponent.SetSubSlotAnimation(slotName,a.Name,playerTimes);
                }
            }
        }

        public void SetSlotInheritColor(string slotName,string subSlotName, bool inherit)
        {
            if (this.m_ArmatureComponent != null)
            {
                this.m_ArmatureComponent.SetSlotInheritColor(slotName,subSlotName,inherit);
            }
        }


        public void SetAnimationSpeed(float speed)
        {
			// The mount is given the same speed so the two keep in step.
			m_DragonBoneAnimControl.SetSpeed(speed);

            if ( m_IsMounting)
            {
                if (m_MountActor != null)
                {
                    m_MountActor.SetAnimationSpeed(speed);
                }
            }
        }

        public void SetFreezeAnimation(bool freeze)
        {
			// Freezing sets the speed scale to 0, and unfreezing restores it to 1, leaving the
			// speed from SetAnimationSpeed unchanged.
			m_DragonBoneAnimControl.SetSpeedScale(freeze?0:1);

            if (m_IsMounting)
            {
                if (m_MountActor != null)
                {
                    m_MountActor.SetFreezeAnimation(freeze);
                }
            }
        }

        public void StopAnimationState(int iState,float progress)
        {
            // Stops the state at a normalized progress. The frame-based overload below does the
            // same at a frame index; both forward to the mount.
            m_DragonBoneAnimControl.Stop(iState,progress);

            if (m_IsMounting)
            {
                if (m_MountActor != null)
                    m_MountActor.StopAnimationState(iState, progress);
            }
        }

        public void StopAnimationState(int iState, uint frame)
        {
            m_DragonBoneAnimControl.StopByFrame(iState,frame);

            if (m_IsMounting)
            {
                if (m_MountActor != null)
                    m_MountActor.StopAnimationState(iState, frame);
            }
        }

        public int GetSortID()
        {
            // Layer weighs most, then order, then height, where a higher y gives a smaller ID. For
            // example, layer ID 2, order 3 and y 1.5 give 20000000 + 3000000 - 15 = 22999985.
            return this.m_SortingLayerID*10000000 + this.m_SortingOrder*1000000 - (int)(this.transform.position.y*10f);
        }

        // 这些Slot在身体并没有特殊的顺序要求
        public void LoadBody(int bodyID, int[] slots,float scale,System.Action onLoadFinish, bool small = false)
        {
            // World loads never fade in, so any fade left from a GUI load is cleared.
            this.m_FadeInTime = -1f;
            LoadBody(bodyID,slots,false,scale,false,onLoadFinish,small);
        }

        public void GUILoadBody(int bodyID, int[] slots,float scale,bool isSoftClip=false,float fadeInTime = -1f,System.Action onLoadFinish=null)
        {
            // GUI loads may request a fade-in, which OnAllFinish runs once the body and all its
            // slots are done.
            this.m_FadeInTime = fadeInTime;
            LoadBody(bodyID,slots,true,scale,isSoftClip,onLoadFinish);
        }

        public void InvokeLoadFinish(System.Action onLoadFinish = null)
        {
            // Fires the pending callback before replacing it, so a caller waiting on the earlier
            // load is never left without a call.
            if (m_OnActorLoadFinish != null)
            {
                m_OnActorLoadFinish();
            }

            m_OnActorLoadFinish = onLoadFinish;
        }

        public void LoadBody(int bodyID, int[] slots,bool isGUI,float scale,bool isSoftClip=false,System.Action onLoadFinish =null, bool small = false)
        {
            // The root is created first because BuildBody returns early without it.
            CreateRoot();
            // Image swaps queued for the previous body are canceled so they are not applied to the
            // new one.
            CanelAllImageDisplayReq();

            // A callback from a superseded load is fired now rather than dropped.
            if (m_OnActorLoadFinish != null)
            {
                m_OnActorLoadFinish();
            }

            m_OnActorLoadFinish = onLoadFinish;
            m_bodyID = bodyID;
            // If the config is missing, m_BodyCfg becomes null and nothing is loaded, but the new
            // callback stays stored.
            var cfg = DragonBonesConfig.Instance().GetDBBodyConfig(bodyID);
            m_BodyCfg = cfg;
            if (cfg != null)
            {
                m_IsGui = isGUI;
                m_IsSoftClip = isSoftClip;
                m_Scale = scale;
                m_loadScale = scale;
                // HUD offsets are computed before the armature exists, so s is 1 for world actors
                // or 100 for GUI.
                FlushHudOffset();
                if (m_CurBodyLoadReq != null)
                {
                    m_CurBodyLoadReq.Release();
                    m_CurBodyLoadReq = null;
                }


                // Old slot requests are released and the counter reset, so the count that
                // OnAllFinish compares starts fresh for this load.
                foreach (var temp in m_DragonSlotInfos)
                {
                    temp.Value.Release();
                }
                m_DragonSlotInfos.Clear();
                m_SlotLoaderNum = 0;

                if (slots != null && slots.Length != 0)
                {
                  foreach (var p in slots)
                  {
                    var comcfg = DragonBonesConfig.Instance().GetDBComponentcfg(p);
                    if (comcfg != null)
                    {
                      if (comcfg.slots == null)
                      {
                        Debug.LogError(string.Format("龙骨主骨架[{0}]的组件[{1}]的[装饰性插槽]为空", bodyID, comcfg.id));
                      }
                      else
                      {
                        foreach (var slotcfg in comcfg.slots)
                        {
                          // Each slot of each component gets its own entry. Dictionary.Add throws
                          // if two configured slots produce the same key.
                          string key = GetKeyName(slotcfg,small); 
                          var load = DragonBonesDataInfoConfig.Instance().GetSlotInfo(slotcfg,small);
                          if (load != null)
                          {
                              // Holders are only created here; BuildBody starts them after the
                              // body armature exists, so ChangeSlotImp always has slots to target.
                              DragonDataLoadReq req = DragonDataLoadReq.GetHolder(load,OnSlotLoadFinish);
                              m_DragonSlotInfos.Add(key,req);
                          }
                          else
                          {
                              Debug.LogErrorFormat("找不到Slot组件：{0}",slotcfg);
                          }
                        }
                      }
                    }
                    else
                    {
                      UnityEngine.Debug.LogError(string.Format("spine组件配置：【{0}】不存在", p));
                    }
                  }
                }
                
                // load body
                SlotLoadInfo bodyInfo = DragonBonesDataInfoConfig.Instance().GetBodyInfo(cfg.name,small);
                if (bodyInfo != null)
                {
                    // OnBodyDragonBonesData receives the result and builds the armature.
                    m_CurBodyLoadReq = DragonDataLoadReq.GetHolder(bodyInfo,OnBodyDragonBonesData);
                    m_CurBodyLoadReq.Start();
                }
				else
				{
                    Debug.LogErrorFormat("找不到DragonBones资源配置：id:{0} name:{1}",bodyID,cfg.name);
				}
            }
			else
			{
                Debug.LogErrorFormat("找不到DragonBones配置：{0}",bodyID);
			}
        }

        private static string GetKeyName(string displayName,bool isSmall)
        {
            return DragonBonesDataInfoConfig.GetKeyName(displayName,isSmall);
        }

        /// <summary>
        /// Unlike the ID-based overload, this one looks up no body config, creates no root, cancels
        /// no image swaps and does not fire a pending callback. BuildBody reads m_BodyCfg and needs
        /// m_RootTransform, so an earlier ID-based load must have set both.
        /// </summary>
        public void LoadBody(string bodyName,List<string> slotComponnets, bool isGUI, float scale,System.Action onLoadFinish =null, bool small = false)
        {
            m_IsGui = isGUI;
            m_Scale = scale;
            m_loadScale = scale;
            m_OnActorLoadFinish = onLoadFinish;
            foreach (var temp in m_DragonSlotInfos)
            {
                temp.Value.Release();
            }
            m_DragonSlotInfos.Clear();
            m_SlotLoaderNum = 0;

            if (slotComponnets != null && slotComponnets.Count>0)
            {
                foreach (var slotcfg in slotComponnets)
                {
                    string key = GetKeyName(slotcfg,small);
                    var load = DragonBonesDataInfoConfig.Instance().GetSlotInfo(slotcfg,small);
                    if (load != null)
                    {
                        DragonDataLoadReq req = DragonDataLoadReq.GetHolder(load,OnSlotLoadFinish);
                        m_DragonSlotInfos.Add(key,req);
                    }
                    else
                    {
                        Debug.LogErrorFormat("找不到Slot组件：{0}",slotcfg);
                    }
                }

            }
            
            
            if (m_CurBodyLoadReq != null)
            {
                m_CurBodyLoadReq.Release();
                m_CurBodyLoadReq = null;
            }

            SlotLoadInfo bodyInfo = DragonBonesDataInfoConfig.Instance().GetBodyInfo(bodyName,small);
            if (bodyInfo != null)
            {
                m_CurBodyLoadReq = DragonDataLoadReq.GetHolder(bodyInfo,OnBodyDragonBonesData);
                m_CurBodyLoadReq.Start();
            }
            else
            {
                Debug.LogErrorFormat("找不到DragonBones资源配置：{0}",bodyName);
            }
        }

		public void SetCullableManager(CullableManager manager)
		{
		}

        internal void AddEffectHandle(int handle)
        {
            // The list is created on first use; only effects played with autoRemove are recorded.
            if (m_EffectHandle == null)
            {
                m_EffectHandle = new List<int>();
            }
            m_EffectHandle.Add(handle);
        }

        /// <summary>
        /// Stops every recorded auto-remove effect and empties the list. RecycleSelf calls it.
        /// </summary>
        internal void RemoveEffectHandle()
        {
            if (m_EffectHandle != null)
            {
                foreach (var id in m_EffectHandle)
                {
                    EffectSystem.GameEffectMgr.Instance.StopEffect(id);
                }
                m_EffectHandle.Clear();
            }
        }

        public int PlayEffect(int effectID)
        {
            EffectSystem.EffectObject o = null;
            // Placed once at the actor's world position and neither parented nor recorded, so it
            // does not follow the actor and is not stopped on recycle.
            if (EffectSystemLocator.effectManager.PlayEffect(out o, effectID))
            {
                o.transform.position = this.transform.position;
                return o.Handle;
            }

            return -1;
        }


        public int PlayEffect(int effectID, Vector3 offset, bool attach, bool autoRemove)
        {
            EffectSystem.EffectObject o = null;
            // The flip is passed to the effect manager, and the effect uses the actor's layer and
            // order.
            if (EffectSystemLocator.effectManager.PlayEffect(out o, effectID, this.m_FlipX))
            {
                Transform t = o.transform;
                o.SetSortOrder(m_SortingLayer, m_SortingOrder, 0);
                // Attached effects are parented with the offset in local space and move with the
                // actor; others are placed once at the world position plus the offset.
                if (attach)
                {
                    t.SetParent(this.transform, false);
                    t.localPosition = offset;
                }
                else
                {
                    t.position = this.transform.position + offset;
                }
                if (autoRemove)
                {
                    // Recorded handles are stopped by RemoveEffectHandle when the actor is
                    // recycled.
                    AddEffectHandle(o.Handle);
                }
                return o.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Same as the overload above but also sets local scale; this overload does not set the
        /// effect's sort order.
        /// </summary>
        public int PlayEffect(int effectID, Vector3 offset,Vector3 scale, bool attach, bool autoRemove)
        {
            EffectSystem.EffectObject o = null;
            if (EffectSystemLocator.effectManager.PlayEffect(out o, effectID, this.m_FlipX))
            {
                Transform t = o.transform;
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

                if (autoRemove)
                {
                    AddEffectHandle(o.Handle);
                }
                return o.Handle;
            }

            return -1;
        }

        public void RotationEffect(int handle, Vector3 rotation)
        {
            // -1 is what the PlayEffect overloads return on failure, so it is ignored here.
            if (handle == -1)
            {
                return;
            }
            EffectSystem.EffectObjectBase o = null;
            if (EffectSystemLocator.effectManager.FindEffect(handle, out o))
            {
                o.transform.localEulerAngles = rotation;
            }
        }

        /// <summary>
        /// Stops the running effects but keeps their entries, so ReplaySlotEffect can start them
        /// again on a rebuilt armature.
        /// </summary>
        private void StopSlotEffect()
        {
            foreach (var slotEffect in m_SlotEffectInfo)
            {
                SlotEffectInfo info = slotEffect.Value;
                if (info.Handle != -1)
                {
                    EffectSystemLocator.effectManager.StopEffect(info.Handle);
                }
            }
        }

        private void PlaySlotEffect(SlotEffectInfo info)
        {
            EffectObject o = null;
            if (EffectSystemLocator.effectManager.PlayEffect(out o, info.EffectID))
            {
                Transform t = o.transform;
                // The effect is parented to the slot's render display so it follows that slot's
                // animation. If the slot or its display is missing, it falls back to this
                // transform.
                UnitySlot slot = this.m_ArmatureComponent.armature.GetSlot(info.BoneName) as UnitySlot;
                if (slot != null && slot._renderDisplay != null)
                {
                    t.SetParent(slot._renderDisplay.transform);
                }
                else
                {
                    t.SetParent(this.transform, false);
                }
                // Local position, rotation and scale are overwritten after parenting, so the
                // offset and scale in the info are relative to the slot or actor.
                t.localPosition = info.Offset;
                t.localRotation = Quaternion.Euler(Vector3.zero);
                t.localScale = info.Scale;


                // The new handle is stored back in the info so RemoveEffectOnActor and
                // StopSlotEffect can stop it.
                info.Handle = o.Handle;
            }
        }

        private void ReplaySlotEffect()
        {
            foreach (var slotEffect in m_SlotEffectInfo)
            {
                SlotEffectInfo info = slotEffect.Value;
                this.PlaySlotEffect(info);
            }
        }

        public Transform GetSlotTransform(string hp)
        {
            // Returns null before the armature exists, and this transform when the slot is missing
            // or has no render display.
            if (this.m_ArmatureComponent != null)
            {
                var slot = this.m_ArmatureComponent.armature.GetSlot(hp) as UnitySlot;
                if (slot != null && slot._renderDisplay != null)
                {
                    return slot._renderDisplay.transform;
                }
                return this.transform;
            }
            return null;
        }

        public int PlayEffectOnActor(int effectID,string hp,Vector3 offset,Vector3 scale, int OrderOffset = 0)
        {
            // The info is always recorded, so an effect requested before the body loads starts
            // when BuildBody calls ReplaySlotEffect. The returned ID, not the effect handle,
            // identifies it for removal.
            SlotEffectInfo info = new SlotEffectInfo(effectID,hp,offset,scale, OrderOffset);
            m_SlotEffectInfo.Add(info.ID, info);

            if ( m_ArmatureComponent != null)
            {
                this.PlaySlotEffect(info);
            }
            return info.ID;
        }

        // 设置显示和隐藏
        public void SetAnimation(bool flag)
        {
            // GUI actors ignore visibility culling and keep animating.
            if (this.m_IsGui == true)
                return;

            this.StopAnimation(! flag);
        }

        public void CheckCulling(Vector3 camPos, float width, float height)
        {
			Vector3 pos = this.transform.position;
			// The box spans half the body width on each side in x, and from pos.y up to pos.y plus
			// the height in y. For example, x = 10, width 2, camera x 0 and half width 8 give a
			// left edge of 9 > 8, so the actor stops.
			if (pos.x - m_Width * 0.5f > camPos.x + width || pos.x + m_Width * 0.5f < camPos.x - width ||
				pos.y > camPos.y + height || pos.y + m_Height < camPos.y - height )
			{
				StopAnimation(true);
			}
			else 
			{
				StopAnimation(false);
			}
        }

        public void RemoveEffectOnActor(int id)
        {
            SlotEffectInfo info = null;
            // Stops the effect if it is running and forgets the entry, so later rebuilds do not
            // replay it.
            if (m_SlotEffectInfo.TryGetValue(id, out info))
            {
                if (info.Handle != -1)
                {
                    EffectSystemLocator.effectManager.StopEffect(info.Handle);
                }
                m_SlotEffectInfo.Remove(id);
            }
        }

        public void LoadSlot(string targetSlot, int slotID, bool small = false)
        {
            // A positive ID loads every slot of that component; zero or less restores the target
            // slot's default display.
            if (slotID > 0)
            {
                var cfg = DragonBonesConfig.Instance().GetDBComponentcfg(slotID);
                if (cfg != null)
                {
                    foreach (var slotcfg in cfg.slots)
                    {
                        var load = DragonBonesDataInfoConfig.Instance().GetSlotInfo(slotcfg,small);
                        if (load != null)
                        {
                            if (!string.IsNullOrEmpty(targetSlot))
                            {
                                // An empty target keeps the slot the config already names.
                                load.targetSlot = targetSlot;
                            }

                            // Before the body exists the request is only queued for BuildBody;
                            // afterwards it is replaced and started at once.
                            if (this.m_ArmatureComponent == null)
                            {
                                this.ReplaceSlot(load);
                            }
                            else
                            {
                                this.ReplaceLoadSlot(load);
                            }
                        }
                        else
                        {
                            Debug.LogErrorFormat("找不到Slot组件：{0}", slotcfg);
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError(string.Format("spine组件配置：【{0}】不存在", slotID));
                    return;
                }
            }
            else
            {
                if (m_ArmatureComponent != null)
                {
                    Slot slot = this.m_ArmatureComponent.armature.GetSlot(targetSlot);
                    if (slot != null)
                    {
                        // Reverts to display index 0 of the slot's raw data.
                        UnityFactory.factory.ReplaceDisplay(slot, slot._GetDefaultRawDisplayData(0));
                    }
                }
            }
        }

        public void OnSlotSubLoadFinish(bool ok, SlotLoadInfo load)
        {
            // Needs a built armature. The display goes into a slot of the target slot's child
            // armature, named by load.subSlot.
            Slot slot = this.m_ArmatureComponent.armature.GetSlot(load.customTargetSlot);
            if (slot != null)
            {
                if (!slot.visible)
                    slot.visible = true;

                DragonSlotInfo info = load.slotInfo;
                // The armature data is looked up with the same GUI and soft-clip flags used to
                // build the body, so display data matches the build mode.
                ArmatureData arD = UnityFactory.factory.GetArmatureData(info.armatureName, info.dragonBonesName, this.m_IsGui, this.m_IsSoftClip);
                if (arD.defaultSkin != null)
                {
                    var displayData = arD.defaultSkin.GetDisplay(info.slotName, info.displayName);
                    if (displayData != null)
                    {
                        // The display data is given its animation armature and data path before it
                        // is placed in the slot.
                        displayData.animationArmature = info.animArmatureName;
                        displayData.dataPath = info.dragonBonesName;

                        if (slot.childArmature != null)
                        {
                            var subSlot = slot.childArmature.GetSlot(load.subSlot);
                            if (subSlot != null)
                            {
                                UnityFactory.factory.ReplaceDisplay(subSlot, displayData);
                                // 这里不应该直接刷新，导致一帧重复更新Display 问题
                            }
                        }
                    }
                    else
                    {
                        Debug.LogErrorFormat("{0} {1} {2} Can not found displayData {2}", info.dragonBonesName, info.armatureName, info.displayName);
                    }
                }
                else
                {
                    Debug.LogErrorFormat("{0} {1} Can not found skin", info.dragonBonesName, info.armatureName);
                }
            }
        }

        private void DoChangeSlotDisplay(SubSlotLoadReq req, bool small = false)
        {
            // A positive ID loads the component's display into the sub slot; zero or less restores
            // the sub slot's default display.
            if (req.id > 0)
            {
                var cfg = DragonBonesConfig.Instance().GetDBComponentcfg(req.id);
                if (cfg != null)
                {
                    foreach (var slotcfg in cfg.slots)
                    {
                        var load = DragonBonesDataInfoConfig.Instance().GetSlotInfo(slotcfg,small);
                        if (load != null)
                        {
                            load.customTargetSlot = req.targetSlot;
                            load.subSlot = req.targetSlotSubSlot;

                            var dreq = DragonDataLoadReq.GetHolder(load, OnSlotSubLoadFinish);
                            // Only one sub-slot request is kept; each new one releases the
                            // previous before starting.
                            if (m_subSlotLoadReq.reqObj != null)
                            {
                                m_subSlotLoadReq.reqObj.Release();
                            }
                            m_subSlotLoadReq.reqObj = dreq;
                            dreq.Start();
                        }
                        else
                        {
                            Debug.LogErrorFormat("找不到Slot组件：{0}", slotcfg);
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError(string.Format("spine组件配置：【{0}】不存在", req.id));
                    return;
                }
            }
            else
            {
                if (m_ArmatureComponent != null)
                {
                    Slot slot = m_ArmatureComponent.armature.GetSlot(req.targetSlot);
                    if (slot != null)
                    {
                        if (slot.childArmature != null)
                        {
                            Slot slot2 = slot.childArmature.GetSlot(req.targetSlotSubSlot);
                            if (slot2 != null)
                            {
                                UnityFactory.factory.ReplaceDisplay(slot2, slot2._GetDefaultRawDisplayData(0));
                            }
                        }
                    }
                }
            }
        }

        public void ChangeSlotDisplay(string targetSlot,string subSlotTarget,int id, bool skeleton = false)
        {
            // One request object is reused and overwritten on each call. If the armature is
            // missing, OnAllFinish applies it after the body loads.
            if (this.m_subSlotLoadReq == null)
            {
                this.m_subSlotLoadReq = new SubSlotLoadReq();
            }
            this.m_subSlotLoadReq.targetSlot = targetSlot;
            this.m_subSlotLoadReq.targetSlotSubSlot = subSlotTarget;
            this.m_subSlotLoadReq.id = id;
            if (this.m_ArmatureComponent != null)
            {
                DoChangeSlotDisplay(m_subSlotLoadReq,false);
            }
        }

        public void HideSlot(string targetSlot)
        {
            if (m_ArmatureComponent != null)
            {
                Slot slot = m_ArmatureComponent.armature.GetSlot(targetSlot);
                if (slot != null)
                {
                    // An index past any entry in the display list, so the slot shows none of its
                    // displays.
                    slot.displayIndex = int.MaxValue;
                }
            }
        }

        public Slot GetRayHitSlotName(Vector3 pos)
        {
            Slot slot = null;
            if (this.m_ArmatureComponent != null)
            {
                // Same local-space test as RayHit, but returns the slot hit and does not check the
                // mount or the ray-hit flag.
                Vector3 p = this.m_ArmatureComponent.transform.InverseTransformPoint(pos);
                slot = this.m_ArmatureComponent._armature.ContainsPoint(p.x, p.y);
            }
            return slot;
        }

        // ==========================
        // 挂载相关
        // ==========================
        public Transform ModelRoot
        {
            get
            {
                // The model root is this actor's own transform, not m_RootTransform.
                return this.transform;
            }
        }

        private void CreateMountActor()
        {
            // The mount is created once and reused across mounts as a child of this actor.
            if (m_MountActor == null)
            {
                GameObject go = new GameObject("DragonActor");
                go.transform.SetParent(this.transform, false);
                this.m_MountActor = go.AddComponent<DragonBonesActor>();
            }
            // Flip is set directly on the fields because the mount's armature is not built yet;
            // its BuildBody applies them.
            m_MountActor.m_FlipX = this.m_FlipX;
            m_MountActor.m_FlipY = this.m_FlipY;
            m_MountActor.SetSortingLayer(this.m_SortingLayer);
            m_MountActor.SetSortingOrder(this.m_SortingOrder);
        }


        private void CreateRoot()
        {
            // Created once; the armature, mount following and move tweens all act on this root.
            if (m_RootTransform == null)
            {
                GameObject go = new GameObject("Root");
                m_RootTransform = go.transform;
                m_RootTransform.SetParent(this.transform, false);
            }
        }


        /// <summary>
        /// The mount loads asynchronously. Mounting takes effect only in OnMountLoadFinish, so
        /// until then this actor stays where it was.
        /// </summary>
        public void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, System.Action onMountFinish)
        {
            CreateMountActor();
            // Any in-flight mount load is released first so only the latest mount finishes.
            m_MountActor.CancelLoad();
            this.m_MountHP = mountHP;
            this.m_MountOffset = offset;
            m_MountActor.LoadBody(mountBodyID, mountSlots, false, scale, false, this.OnMountLoadFinish);
        }

        public void UnMount()
        {
            // A pending mount load is canceled even if not yet mounted, so a late finish cannot
            // mount it again.
            if (m_MountActor != null)
                m_MountActor.CancelLoad();

            if (m_IsMounting)
            {
                m_IsMounting = false;
                DoUnMount();
                if (m_MountActor != null)
                {
                    m_MountActor.gameObject.SetActive(false);
                }
            }
        }

        protected void OnMountLoadFinish()
        {
            // When already mounted, the old bone link is cleared before binding to the new mount
            // point.
            if (m_IsMounting)
            {
                DoUnMount();
            }
            DoMount();
            m_IsMounting = true;
            // The mount is shown and given this actor's flip, since flip is decided only by this
            // actor.
            m_MountActor.gameObject.SetActive(true);
            m_MountActor.SetFlipX(m_FlipX);
            m_MountActor.SetFlipY(m_FlipY);
        }

        protected void DoMount()
        {
            // The bone is resolved by name on the mount's armature; a missing name leaves it null,
            // and Update then follows the mount root.
            this.m_HpBone = m_MountActor.GetBone(m_MountHP);
            this.m_RootTransform.localPosition = Vector3.zero;
            this.m_MountHpTransform = m_MountActor.m_RootTransform;

        }

        protected void DoUnMount()
        {
            // The root returns to the origin so it no longer keeps the last mounted position.
            m_RootTransform.localPosition = Vector3.zero;
            this.m_MountHpTransform = null;
            this.m_HpBone = null;
        }

        protected void ReplaceSlot(SlotLoadInfo info)
        {
            // Before the body is built, a request with the same slot key just takes the new info,
            // since it has not started yet. Otherwise a new unstarted holder is added for
            // BuildBody to start.
            foreach (var temp in m_DragonSlotInfos)
            {
                DragonDataLoadReq val = temp.Value;
                if (val.SlotInfo.slotKey == info.slotKey)
                {
                    val.SlotInfo = info;
                    return;
                }
            }
            var req = DragonDataLoadReq.GetHolder(info, OnSlotLoadFinish);
            m_DragonSlotInfos.Add(info.slotKey, req);
        }

        protected void ReplaceLoadSlot(SlotLoadInfo info)
        {
            // After the body is built, the old request with this key is released and removed, and
            // a new one is started at once; its finish goes through OnSlotLoadFinish.
            foreach (var temp in m_DragonSlotInfos)
            {
                DragonDataLoadReq val = temp.Value;
                if (val.SlotInfo.slotKey == info.slotKey)
                {
                    val.Release();
                    m_DragonSlotInfos.Remove(info.slotKey);
                    break;
                }
            }
            var req = DragonDataLoadReq.GetHolder(info, OnSlotLoadFinish);
            m_DragonSlotInfos.Add(info.slotKey,req);
            req.Start();
        }

        public void OnBodyDragonBonesData(bool ok,SlotLoadInfo info)
        {
            // On failure nothing is built, so OnAllFinish and the load callback do not run.
            if (ok)
            {
                this.BuildBody(info);
            }
        }

        private void BuildBody(SlotLoadInfo load)
        {
            // The layer ID is resolved from the name on every build, so a shadow created later
            // uses the current layer.
            m_SortingLayerID = SortingLayer.NameToID(m_SortingLayer);
            if (m_ArmatureComponent != null)
            {
                // Slot effects are stopped before the old armature is destroyed, because they may
                // be parented to its slot displays.
                StopSlotEffect();
                UnityEngine.Object.Destroy(m_ArmatureComponent.gameObject);
            }

            if (m_BodyCfg.size != null)
            {
                this.m_Width = m_BodyCfg.size[0] * this.m_Scale;
                this.m_Height = m_BodyCfg.size[1] * this.m_Scale;
            }
            else
            {
                this.m_Width = this.m_Scale;
                this.m_Height = this.m_Scale;
            }
      
            // Without a root there is nowhere to place the armature; the footprint is still
            // updated first.
            if (m_RootTransform == null)
            {
                return;
            }

            DragonSlotInfo slotInfo = load.slotInfo;
            var go = new GameObject(slotInfo.armatureName);
            go.transform.SetParent(m_RootTransform, false);

            m_RootTransform.localScale = m_ScaleVector3 * this.m_Scale;


            // With an animation armature set, the animations come from that armature and the body
            // armature name is passed as the action name.
            string animName = slotInfo.armatureName;
            string actionName = "";
            if (!string.IsNullOrEmpty(slotInfo.animArmatureName))
            {
                animName = slotInfo.animArmatureName;
                actionName = slotInfo.armatureName;
            }

            m_ArmatureComponent = UnityFactory.factory.BuildArmatureComponent(animName, slotInfo.dragonBonesName, actionName, "", go, m_IsGui, m_IsSoftClip);
            // A hidden or paused actor gets a detached armature. Setting m_StopAnimation to true
            // means the next StopAnimation(false), from Show or OnEnable, sees a change and
            // attaches the clock.
            if (!this.gameObject.activeInHierarchy || this.m_StopAnimation)
            {
                this.m_StopAnimation = true;
                m_ArmatureComponent.armature.clock = null;
            }


            m_ArmatureComponent.armature.flipX = m_FlipX;
            m_ArmatureComponent.armature.flipY = m_FlipY;
			m_DragonBoneAnimControl.InitArmatureComponet(this.m_ArmatureComponent);

            m_ArmatureComponent.blendMode = m_DragonboneShader;
            this.m_ArmatureComponent.UpdateSortingMode(this.m_SortingMode, this.m_SortingLayer, this.m_SortingOrder);
            // The finish flag is reset before the count check so OnAllFinish can run again for
            // this build.
            m_LoadBodyFinish = false;

            // Effects requested through PlayEffectOnActor are restarted on the new armature's
            // slots.
            ReplaySlotEffect();

            StartLoadImageDisplay();

            // With no slot requests, 0 <= 0 finishes at once; otherwise OnSlotLoadFinish finishes
            // once the last slot reports.
            if (m_DragonSlotInfos.Count <= m_SlotLoaderNum)
            {
                OnAllFinish();
            }

            foreach (var temp in m_DragonSlotInfos)
            {
                DragonDataLoadReq assetLoadReq = temp.Value;
                assetLoadReq.Start();
            }
        }

        public void OnSlotLoadFinish(bool ok, SlotLoadInfo info)
        {
            // A failed slot still counts toward completion, so one missing part cannot block
            // OnAllFinish.
            if (ok)
            {
                this.ChangeSlotImp(info);
            }

            m_SlotLoaderNum++;
            // For example, with three slot requests the third call takes the counter to 3 and
            // calls OnAllFinish.
            if (m_SlotLoaderNum >= m_DragonSlotInfos.Count)
            {
                OnAllFinish();
            }
        }

        public void OnAllFinish()
        {
            // Guards against running twice, for example when counts already match in BuildBody and
            // a later slot also reaches the count.
            if (m_LoadBodyFinish)
                return;
            m_LoadBodyFinish = true;

            if ( this.m_FadeInTime > 0)
            {
                // For example, a fade time of 0.5 animates alpha from 0 to 1 over half a second;
                // the time is then cleared so later loads do not fade unless asked.
                this.m_FadeInAlpha.SetData(m_FadeInTime,0f,1f,Ease.Linear,0f,null);
                m_FadeInTime = -1f;
            }
            else
            {
                this.m_FadeInAlpha.Reset(1f);
            }

            this.DoUpdateColor();

			m_DragonBoneAnimControl.ResumeState();
            flushShadow();

            // The callback is cleared before it is invoked, so a LoadBody started inside the
            // callback cannot fire it a second time.
            System.Action onLoadFinish = this.m_OnActorLoadFinish;
            this.m_OnActorLoadFinish = null;
            onLoadFinish?.Invoke();
            this.m_ArmatureComponent.ForceUpdateSlotsSorting();

            // A sub-slot change requested before or during loading is applied to the newly built
            // body.
            if ( this.m_subSlotLoadReq != null && this.m_subSlotLoadReq.id > 0)
            {
                this.DoChangeSlotDisplay(m_subSlotLoadReq);
            }
        }

        // 设置颜色
        public void SetColor(UnityEngine.Color color)
        {
            m_UnityColor.Stop(false);
            // A zero-duration lerp sets the tint at once and cancels any running fade.
            m_UnityColor.SetData(0f,color,color,Ease.Linear,0f,null);
            if (this.m_ArmatureComponent != null)
            {
                DoUpdateColor();
                this.m_ArmatureComponent.ForceUpdateSlotsSorting();
            }
        }

        public UnityEngine.Color GetColor()
        {
            return m_UnityColor.Value;
        }

        public void FadeToColor(UnityEngine.Color targetColor,float duration,float delayTime,System.Action onFinish)
        {
            m_UnityColor.Stop(false);
            // The fade starts from the current tint value, so an interrupted fade continues
            // smoothly toward the new target.
            m_UnityColor.SetData(duration,m_UnityColor.Value,targetColor,Ease.Linear,delayTime,onFinish);
            if (this.m_ArmatureComponent != null)
            {
                DoUpdateColor();
                this.m_ArmatureComponent.ForceUpdateSlotsSorting();
            }
        }

        public void Twinkle(float duration,UnityEngine.Color color, Ease ease = Ease.Flash)
        {
            if (this.m_ArmatureComponent != null)
            {
                // The additive color flashes from the given color back to black over the duration;
                // calls before the armature exists are ignored.
                this.m_SlashColor.SetData(duration,color,Color.black,ease,0f,null);
            }
        }

 

        public Transform GetRootTransform()
        {
            return m_RootTransform;
        }

        public void DOLocalMove(Vector3 targetValue, float speed,int ease)
        {
            CleanMoveTweener();
            // Duration comes from distance over speed. For example, 5 units at speed 2 takes 2.5
            // seconds.
            float time = Vector3.Distance(targetValue, m_RootTransform.localPosition) / speed;
            m_Tweener = m_RootTransform.DOLocalMove(targetValue,time);
            m_Tweener.SetEase((Ease)ease);
        }

        public void DOLocalMove(Vector3 targetValue, float loopTime)
        {
            CleanMoveTweener();
            // The root is reset to zero and then moves back and forth between zero and the target
            // without end.
            m_RootTransform.localPosition = Vector3.zero;
            m_Tweener = m_RootTransform.DOLocalMove(targetValue,loopTime);
            m_Tweener.SetLoops(-1, LoopType.Yoyo);
            m_Tweener.SetEase(Ease.Linear);
        }

        public void StopLocalMove()
        {
            CleanMoveTweener();
            // Returns the root to its origin over one second.
            this.m_Tweener = this.m_RootTransform.DOLocalMove(Vector3.zero,1);
        }

        internal void CleanMoveTweener()
        {
            // Only a playing tween is killed; a tween that has finished stays referenced until the
            // next move replaces it.
            if(this.m_Tweener != null && this.m_Tweener.IsPlaying())
            {
                this.m_Tweener.Kill();
                this.m_Tweener = null;
            }
        }

        protected void CleanTweener()
        {
            CleanMoveTweener();
        }

        private void ChangeSlotImp(SlotLoadInfo load)
        {
            if (m_ArmatureComponent != null)
            {
                // The target slot is made visible in case HideSlot or an animation hid it, then
                // its display is replaced with the loaded part's display data.
                Slot slot = this.m_ArmatureComponent.armature.GetSlot(load.targetSlot);
                if (slot != null)
                {
                    if (!slot.visible)
                        slot.visible = true;

                    DragonSlotInfo info = load.slotInfo;
                    ArmatureData arD = UnityFactory.factory.GetArmatureData(info.armatureName, info.dragonBonesName, this.m_IsGui, this.m_IsSoftClip);
                    if (arD.defaultSkin != null)
                    {
                        var displayData = arD.defaultSkin.GetDisplay(info.slotName, info.displayName);
                        if (displayData != null)
                        {
                            displayData.animationArmature = info.animArmatureName;
                            displayData.dataPath = info.dragonBonesName;
                            UnityFactory.factory.ReplaceDisplay(slot, displayData);
                            // 这里不应该直接刷新，导致一帧重复更新Display 问题
                        }
                        else
                        {
                            Debug.LogErrorFormat("{0} {1} {2} Can not found displayData {2}",info.dragonBonesName,info.armatureName, info.displayName);
                        }
                    }
                    else
                    {
                        Debug.LogErrorFormat("{0} {1} Can not found skin",info.dragonBonesName, info.armatureName);
                    }
                }
            }
         }

        public Slot GetSlot(string slotName)
        {
            if (m_ArmatureComponent != null)
            {
                return m_ArmatureComponent.armature.GetSlot(slotName);
            }
            return null;
        }

        protected Bone GetBone(string name)
        {
            if (m_ArmatureComponent != null)
            {
                return m_ArmatureComponent.armature.GetBone(name);
            }
            return null;
        }

        public void SetSlotDisplayIndex(string slotName,int displayIndex)
        {
            if (this.m_ArmatureComponent != null)
            {
                Slot slot = this.m_ArmatureComponent.armature.GetSlot(slotName);
                if (slot != null)
                {
                    slot.displayIndex = displayIndex;
                    // Setting a display controller stops display timelines in animations from
                    // driving this slot's index, so the index stays fixed.
                    slot.displayController = "none";
                }
            }
        }

        // 换sprite的部位
        public void ChangeSlotImage(string slotName,string iconName)
        {
            if (m_ImageDisplayDataReqs == null)
            {
                m_ImageDisplayDataReqs = new Dictionary<string, ImageDisplayDataReq>();
            }

            ImageDisplayDataReq tempReq;
            // A pending swap for the same slot is canceled, so only the newest image wins.
            if (this.m_ImageDisplayDataReqs.TryGetValue(slotName,out tempReq))
            {
                tempReq.Cancel();
                m_ImageDisplayDataReqs.Remove(slotName);
            }

            // The icon name is mapped through the sprite config before its sprite is looked up.
            iconName = SpriteConfig.Instance().GetMapAssetName(iconName);
            var req = ImageDisplayDataReq.Create(slotName,SpriteConfig.Instance().LookupSprite(iconName),iconName);
            // Both branches queue the request. Only with a built armature is it applied now;
            // otherwise BuildBody starts it through StartLoadImageDisplay.
            if (this.m_ArmatureComponent != null)
            {
                m_ImageDisplayDataReqs.Add(slotName, req);
                this.ChangeSlotImage_Imp(req);
            }
            else
            {
                m_ImageDisplayDataReqs.Add(slotName, req);
            }
        }

		protected void ChangeSlotImage_Imp(ImageDisplayDataReq req)
		{
			Slot slot = this.m_ArmatureComponent.armature.GetSlot(req.slotName);
			if (slot != null)
			{
                req.SetSlot(slot,OnImageDisplayDataFinish);
                // With no asset bundle, the slot gets the factory's null sprite data and finishes
                // at once without loading anything.
                if (string.IsNullOrEmpty(req.assetBundleName))
                {
                    req.displayData = UnityFactory.factory.NullSpriteData;
                    req.Finish(true);
                }
                else
                {
                    UnityFactory.factory.LoadSlotImage(req);
                }
			}
			else
			{
				Debug.LogError("找不到Slot:" + req.slotName);
			}
		}

        protected void OnImageDisplayDataFinish(bool ret,ImageDisplayDataReq req)
        {
            // The display is replaced only on success and only if the slot is still set. Either
            // way the request leaves the pending set.
            if (ret && req.slot != null)
            {
                req.slot.ReplaceDislayDataEx(req.displayData,req.index);
            }
            this.m_ImageDisplayDataReqs.Remove(req.slotName);
        }

        protected void StartLoadImageDisplay()
        {
            if (m_ImageDisplayDataReqs != null)
            {
                // Iterates over a snapshot, so OnImageDisplayDataFinish can remove entries while
                // the loop runs.
                foreach (var item in m_ImageDisplayDataReqs.Values.ToArray())
                {
                    ChangeSlotImage_Imp(item);
                }
            }
        }

        protected void CanelAllImageDisplayReq()
        {
            if (m_ImageDisplayDataReqs != null)
            {
                // Every pending swap is canceled before the set is cleared, so none of them can
                // finish later.
                foreach (var item in m_ImageDisplayDataReqs)
                {
                    item.Value.Cancel();
                }

                m_ImageDisplayDataReqs.Clear();
            }
        }

        public void Hide()
        {
            StopAnimation(true);
        }

        public void Show()
        {
            // The color is reapplied and the animation state resumed, so a re-enabled actor
            // matches any changes made while it was hidden.
            StopAnimation(false);
            if (m_ArmatureComponent != null)
            {
                DoUpdateColor();
                this.m_DragonBoneAnimControl.ResumeState();
                m_ArmatureComponent.ForceUpdateSlotsSorting();
            }
        }

        public void OnRespawn()
        {
            // Only the mode flags, scale and animation control are reset; the armature and the
            // loads are kept.
            m_IsGui = false;
            m_IsSoftClip = false;
            m_Scale = 0.4f;
            m_DragonBoneAnimControl.Reset();
        }

        protected void CancelLoad()
        {
            // Releases the body request and every slot request. The armature already built stays.
            if (m_CurBodyLoadReq != null)
            {
                m_CurBodyLoadReq.Release();
                m_CurBodyLoadReq = null;
            }
            if (m_DragonSlotInfos.Count > 0)
            {
                foreach (var temp in m_DragonSlotInfos)
                {
                    temp.Value.Release();
                }
                m_DragonSlotInfos.Clear();
            }
        }

        /// <summary>
        /// Returns the actor to its defaults for reuse: it releases loads, effects, image swaps and
        /// tweens, and destroys the armature.
        /// </summary>
        protected void RecycleSelf()
        {
            m_IsGui = false;
            m_IsSoftClip = false;
            this.m_Scale = 0.4f;
            this.m_FlipY = false;
            this.m_FlipX = false;
            this.m_OnActorLoadFinish = null;
            this.m_SortingLayer = "ITBuilding";
            this.m_SortingOrder = 0;
            m_DragonboneShader = BlendMode.Normal;
            m_Width = 1f;
            m_Height = 1f;
            this.m_EableRayHit = true;

            // The armature is detached first, and then the flag is cleared so the next BuildBody
            // decides from the GameObject's active state alone.
            this.StopAnimation(true);
            this.m_StopAnimation = false;
            this.transform.localRotation = Quaternion.identity;
            this.transform.localPosition = Vector3.zero;
            this.transform.localScale = Vector3.one;

            if (this.m_RootTransform != null)
            {
                this.m_RootTransform.localPosition = Vector3.zero;
            }

            this.m_DragonBoneAnimControl.Reset();
            this.CancelLoad();
            if (m_MountActor != null)
            {
                // The mount is recycled as well but stays a child object for reuse.
                m_MountActor.RecycleSelf();
            }
            m_SlotLoaderNum = 0;
            this.m_FadeInTime = -1f;

            this.m_HpBone = null;

            this.m_UnityColor.Reset(Color.white);
            this.m_SlashColor.Reset(Color.white);
            this.m_FadeInAlpha.Reset(1f);
            this.m_OnFadeFinish = null;
            this.m_LoadBodyFinish = false;

            CanelAllImageDisplayReq();

            this.CleanTweener();
            RemoveEffectHandle();
            // Slot effects are stopped and forgotten before the armature they may be attached to
            // is destroyed.
            StopSlotEffect();
            m_SlotEffectInfo.Clear();
            if (m_ArmatureComponent != null)
            {
                UnityEngine.Object.Destroy(m_ArmatureComponent.gameObject);
                m_ArmatureComponent = null;
            }

            if (m_subSlotLoadReq!=null)
            {
                // The sub-slot request is cleaned and dropped so a later load does not reapply it.
                m_subSlotLoadReq.Clean();
                m_subSlotLoadReq = null;
            }

            m_ShowShadow = false;
            if (m_shadowNode != null)
            {
                m_shadowNode.EnableShadow = false;
            }
        }

   
        public void OnRecycle()
        {
            RecycleSelf();
        }

        public void DrawToBuffer(CommandBuffer commandBuffer)
        {    
            // For GUI actors, each UGUI display is disabled and its mesh recorded into the command
            // buffer with the display's current world matrix and material. For world actors
            // nothing is recorded.
            if (m_IsGui)
            {
                UnityUGUIDisplay[] uGUIDisplays = base.gameObject.GetComponentsInChildren<UnityUGUIDisplay>();
                foreach (var display in uGUIDisplays)
                {
                    display.enabled = false;
                    commandBuffer.DrawMesh(display.sharedMesh, display.transform.localToWorldMatrix, display.material);
                }
            }
        }

        public void SetUpdateMode(int updateMode)
        {

        }

        public void ChangeSlotDisplay(string targetSlotName, string slotName, int id)
        {
        }

        public void AddSkeletonSlot(string targetSlotName, string separatorSlotName, int id)
        {
             
        }

        public void ChangeFollowActorSlotDisplay(string followSlotName, string slotName,string attachmentName,int id)
        {
            
        }

		public void SetGray(bool gray)
		{		
		}
        void IActor.SetAnimationStateWithProgress(int iStateID, float progress, float speed, UnityAction<int> onStateFinish, int iLeaveState, int loopMode)
        {
            
        }
    }
}
