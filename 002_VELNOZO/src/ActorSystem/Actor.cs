using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using EffectSystem;
using AssetBundleSystem.Loader;
using CustomShaders;
using UnityEngine.Rendering;
using UnityEngine.Events;
using DG.Tweening;

namespace ActorSystem
{
	//===========================================================================
	/// <summary>
	/// 人物/怪物（简化配置内容）ActorController	
	/// </summary>
	public class Actor : ActorBase, IActor
	{
		//缩放比
		protected float          m_Scale = 1.0f;

		protected LerpDataEx<Color> m_ColorDataEx = new LerpDataEx<Color>(Color.white, Color.white, Color.Lerp);


		protected bool           isFlipX = false;
		protected bool           isFlipY = false;
		public bool				 IsShowMount = true;

		protected EffectQuality mEffectQaulity;
		public eActorPhysicType _actorPhysicType;
		public int Gender;
		public bool mIsBlocked;

		// Animator操作类
		protected IActorAnimControl m_ActorAnim;
		public IActorAnimControl ActorAnim { get { return m_ActorAnim; } }

		private Vector3 m_BeforeMountLocalPostion = Vector3.zero;
		private Vector3 m_BeforeMountLocalRotation = Vector3.zero;

		//重定向模型父节点
		protected Transform      m_ModelRoot = null;
		public Transform         ModelRoot { get { return m_ModelRoot; } }

		protected int			 m_LoadedMountId = 0;
		public	int				 MountId { get; protected set;}
		//颜色相关
		protected MaterialPropertyBlock m_ColorMPB = null;

		public Color            color
        {
			get { return m_ColorDataEx.Value; }
			set
            {
			}
		}

		//模型 prefab加载与 Animator驱动
		protected ActorModelBuilder m_ModelBuilder;

		//模型挂点
		protected bool m_HasActiveMountActor = false;
		
		protected Actor m_MountActor = null;
		public Actor mountActor { get { return m_MountActor; } }

		//正在使用的 mount actor
		protected Actor m_ActiveMountActor = null;

		public GameObject mainAsset { get { return m_ModelBuilder.mainAsset; } }

		//当前非动作播放Move动作时是否播放移动动作，
		protected bool m_ShowMountAction = false;

		public float HeightOffset
        {
			get { return m_ModelBuilder != null ? m_ModelBuilder.modelPoseMgr.heightOffset : 0f; }
		}

		//已装备的坐骑适配偏移高度。。。
		public float MountHeigthOffset { get { return 3.0f; } }

		//当前播放的动作ID
		public int CurrentAnimationID
        {
            get
            {
				return m_ActorAnim != null ? m_ActorAnim.AnimationID : m_ModelBuilder.GetAnimationID();
			}
        }

		public int ModelAniamtionID { get { return m_ModelBuilder.GetAnimationID(); } }

		public bool IsAnimationIdle
        {
			get
            {
				if (m_ActorAnim == null) {
					return false;
				}
				return m_ActorAnim.AnimationID == ActorAnimator.ActorAnimationID.stand || m_ActorAnim.AnimationID == ActorAnimator.ActorAnimationID.idle;
			}
        }

        public int CurrentAnimationPose { get { return m_ModelBuilder.GetPoseID(); } }

		public void EnableShadow(bool cast, bool recv)
		{
			m_CastProjectShadow = cast;
			m_RecvProjectShadow = recv;

			if (m_ModelBuilder == null)
			{
				return;
			}
			m_ModelBuilder.EnableShadow(cast, recv);

			if (m_MountActor == null)
			{
				return;
			}
			m_MountActor.EnableShadow(cast, recv);
		}

		public void DisableShadow()
		{
			m_ModelBuilder.EnableShadow(false, false);
			if (m_MountActor != null)
			{
				m_MountActor.EnableShadow(false, false);
			}
		}

		public void ResumeShadow()
		{
			m_ModelBuilder.EnableShadow(m_CastProjectShadow, m_RecvProjectShadow);
			if (m_MountActor != null)
			{
				m_MountActor.EnableShadow(m_CastProjectShadow, m_RecvProjectShadow);
			}
		}

		public bool IsBodyReady()
		{
			return m_ModelBuilder.isMainSlotReady;
		}

		public bool IsSkeleteonReady()
		{
			return m_ModelBuilder.isSkeleteonReady;
		}

		//模型自身的朝向，非 OcthorTree使用
		protected bool m_IsCtrModelRootRotation = false;
		
		//是不是在骑乘
		public bool IsMounting = false;
		private Transform m_MountHP = null;
		public bool enableLoadFace { get;set; }
		

		protected Quaternion     m_ModelRootRotation;

		//投影功能相关
		protected bool           m_CastProjectShadow = false;
		protected bool           m_RecvProjectShadow = false;

		//角色旋转影响
		public bool isCtrModelRootRotation
		{
			get { return m_IsCtrModelRootRotation; }
			set { m_IsCtrModelRootRotation = value; }
		}

		//使用模型视频功能时
		protected FollowCamera m_FollowCamera;
		// 角色相机引用计数
		protected int m_CameraRefCount = 0;
		protected string m_SortingLayerName;//设置layer需要打开特效有冲突，目前明确知道的是idol上需要，统一设置必须打开那么就开一个字段使用ssetsortinglayer是需要设置的


		#region --- base

		private int m_rendererLOD = -1;
		//--------------------------------
		//
		//--------------------------------
		protected override void Awake()
		{
			base.Awake();

			var modelRoot = new GameObject("modelRoot", typeof(ActorModelBuilder));
			modelRoot.transform.SetParent(this_transform, false);
			m_ModelBuilder = modelRoot.GetComponent<ActorModelBuilder>();

			m_ModelBuilder.SetCallbacks(OnMainAssetLoaded, OnAttachmentLoaded);
			m_ModelBuilder.owner = this;

			m_ModelRoot = modelRoot.transform;

			// 记录初始朝向
			m_ModelRootRotation = modelRoot.transform.localRotation;
			rendererLOD = m_rendererLOD;
		}

		void LateUpdate()
        {
			if (IsMounting)
            {
				m_ModelRoot.position = m_MountHP.position;

				if (m_IsCtrModelRootRotation == true)
                {
					m_ModelRoot.rotation = m_MountHP.rotation;
				}
			}

			if (m_ColorDataEx.Update(Time.deltaTime)) {
				UpdateColor();
			}
        }

		void UpdateColor() 
		{
			Color col = m_ColorDataEx.Value;
			m_ColorMPB.SetColor(ShaderHelper.propID_Color, col);
			m_ColorMPB.SetFloat(ShaderHelper.propID_gridAlpha, col.a);
			m_ModelBuilder.SetRendererPropertyBlock(m_ColorMPB);
		}

		void TryUpdateColor() 
		{
			if (m_ColorMPB != null) 
			{
				UpdateColor();
			}
		}

		protected override void OnDestroy()
		{
            m_ModelBuilder.SetCallbacks(null, null);
            m_ModelBuilder = null;
        }

		#endregion


		#region --- Animation

		public void RunAnimator(int animationID, bool leaveState, float speed)
        {
			m_ModelBuilder.SetAnimator(animationID, leaveState, speed, true);
			if (m_HasActiveMountActor) {
				m_ActiveMountActor.SetAnimator(animationID, speed, leaveState, false);
			}
		}

		//动作叠加功能
		public void RunAnimatorWithName(string state , int layer ,bool reset)
        {
			m_ModelBuilder.RunAnimatorWithName(state , layer , reset);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.RunAnimatorWithName(state, layer, reset);
			}
		}

		public void RemoveAnimationID(int keyID)
        {
			if (m_ActorAnim != null)
			{
				m_ActorAnim.RemoveAnimationID(keyID);
			}
		}

		public void ReplaceAnimationID(int keyID, int valueID)
        {
			if (m_ActorAnim != null)
			{
				m_ActorAnim.ReplaceAnimationID(keyID, valueID);
			}
		}
		
		public void StopAnimator() 
		{
			m_ModelBuilder.StopAnimator();
		}

		public void SetAnimator(int animationID, bool leaving)
		{
			m_ModelBuilder.SetAnimator(animationID, leaving, 1.0f, true);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetAnimator(animationID, 1.0f, leaving, false);
			}
		}
		
		public void SetAnimator(int animationID, float speed, bool leave, bool forceChange)
		{
			m_ModelBuilder.SetAnimator(animationID, leave, speed, forceChange);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetAnimator(animationID, speed, leave, forceChange);
			}
		}

		public void SetInteger(int animationID)
        {
			m_ModelBuilder.SetInteger(animationID);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetInteger(animationID);
			}
		}

		public void SetLeave(bool leave)
        {
			m_ModelBuilder.SetLeave(leave);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetLeave(leave);
			}
		}

		public void SetAnimatorPose(int iPose, bool trigger = true)
        {
			m_ModelBuilder.SetAnimatorPose(iPose);
			if (trigger)
            {
				m_ModelBuilder.SetTrigger();
			}
		}

		public void PushAnimatorPose(int iPose, int priority, float heightOffset, bool trigger = true)
        {
			m_ModelBuilder.PushAnimatorPose(iPose, priority, heightOffset, trigger, true);
		}

		public void SetAnimatorFlag(int flag)
        {
			m_ModelBuilder.SetAnimatorFlag(flag);
		}

		/// <summary>
		/// 设置提示动作
		/// </summary>
		/// <param name="trigger">要trigger的话，此函数需要放在SetAnimatorPose  endAction函数中，否则会出现action动作闪烁</param>
		public void SetAnimatorHighestPriorityPose(bool trigger = true)
		{
			m_ModelBuilder.SetAnimatorHighestPriorityPose(trigger);
		}

		//强制还原已播放的动作
		public void ResetAction()
        {
			m_ModelBuilder.SetAnimator(ActorAnimator.ActorAnimationID.stand, false, 1.0f, true);
		}

		public void FilterAttachment(eRenderBody groupid ,FilterCallback cb )
        {
			m_ModelBuilder.FilterAttachment(groupid, cb);
		}

		#endregion


		//设置模型节点偏离
		public void SetModelRootPosition(Vector3 pos)
		{
			m_ModelRoot.localPosition = pos;
		}
		
		public void SetModelRootScale(Vector3 scale)
		{
			m_ModelRoot.localScale = scale;
		}

		public int rendererLOD
		{
			get { return m_rendererLOD; }
			set
			{
				m_rendererLOD = value;

				m_ModelBuilder.rendererLOD = value;
			}
		}

		#region --- Body、Attachment


		/// <summary>
		/// 需要替换骨骼加载回调 
		/// </summary>
		/// <param name="slot"></param>
		/// <param name="changeSkeleton"></param>
		public void OnMainAssetLoaded(AttachmentSlot slot, bool changeSkeleton)
		{
			if (slot.HasError) { return; }

			if (changeSkeleton)
            {
				SetMainAsset(slot.gameObject);
			}
			SetupLayerWhenFinishLoading(slot);
			SetupSortingLayerWhenFinishLoading(slot);

			//只在Slot加载好的时候播放Pose
			SetAnimatorHighestPriorityPose(true);

			if (m_HasActiveMountActor && m_ActiveMountActor.m_ModelBuilder.isMainSlotVaild)
			{
				m_ActiveMountActor.SetAnimator(m_ModelBuilder.GetAnimationID(), false);
			}

			TryUpdateColor();

			if (bodyChangeCallback != null)
            {
				bodyChangeCallback(slot, changeSkeleton);
			}

			if (!string.IsNullOrEmpty(m_SortingLayerName))
			{
				SetSortingLayer(m_SortingLayerName);
			}
		}		

		private void SetupLayerWhenFinishLoading(AttachmentSlot slot) 
		{
			slot.EnableRuntimeShadow(m_CastProjectShadow, true);
		}

		private void SetupSortingLayerWhenFinishLoading(AttachmentSlot slot)
		{
			if (m_SortingLayer != -1)
			{
				slot.SetSortingLayer(m_SortingLayer);
			}

			if (m_OrderInLayer != int.MinValue)
			{
				slot.SetOrderInLayer(m_OrderInLayer);
			}
		}

		/// <summary>
		/// 子slot加载完成回调
		/// </summary>
		/// <param name="slot"></param>
		protected void OnAttachmentLoaded(AttachmentSlot slot, bool changeSkeleton)
		{
			if (slot.HasError) { return; }

			SetupLayerWhenFinishLoading(slot);
			SetupSortingLayerWhenFinishLoading(slot);

			partChangeCallback?.Invoke(slot, changeSkeleton);

			TryUpdateColor();

			if (changeSkeleton && slot.BodyPartID != eBodyParts.None)
            {
				slot.SetRuntimeAnimatorController(m_ModelBuilder.GetRunAnimatorCtrIndex());
				slot.SetActorAnimtorPose(m_ModelBuilder.GetPoseID());
				slot.SetAnimator(m_ModelBuilder.GetAnimationID(), false, 1.0f, true);
			}
		}
		
		/// <summary>
		/// 坐骑控制 父节点node 需要自行控制
		/// </summary>
		/// <param name="id"></param>
		/// <param name="playMountAction"></param>
		public virtual void Mount(int id, bool playMountAction)
		{
			MountId = id;
			m_ShowMountAction = playMountAction;

			if (id == 0)
			{
				UnMount_Impl();
				return;
			}

			if (m_MountActor == null)
			{
				m_MountActor = gameObject.AddComponent<Actor>();
				m_MountActor.SetRendererLayer(m_RendererLayer);
				m_MountActor.SetSortingLayer(m_SortingLayer);
				m_MountActor.EnableShadow(m_CastProjectShadow, m_RecvProjectShadow);
				m_MountActor.SetBodyLoadCallback(OnMountLoadFinish, null);
			}

			//坐骑已经加载
			if (id == m_LoadedMountId)
			{
				MountActor(m_MountActor);
			}
			else
			{
				UnMount_Impl();

				m_LoadedMountId = id;
				m_MountActor.LoadMainAsset(m_LoadedMountId);
			}
		}

		/// <summary>
		/// 卸载坐骑 父节点node 需要自行控制
		/// </summary>
		/// <param name="isImmediate"></param>
		public virtual void UnMount(bool isImmediate = false)
        {
			MountId = 0;
			UnMount_Impl(isImmediate);
		}

		protected void UnMount_Impl(bool isImmediate = false)
		{
			IsMounting = false;
			m_MountHP = null;

			if (m_MountActor != null)
			{
				UnMountActor(this.transform);

				if (unMountCallBack != null && !isImmediate)
				{
					unMountCallBack();
				}
				else
				{
					m_MountActor.SetModelRootUnVisible();
				}
			}
		}

		protected void MountActor(Actor mount)
		{
			Transform tran = null;

			if (mount.m_ModelBuilder.GetHardPoint("HP_MOUNT", out tran, false, true) && !m_HasActiveMountActor)
			{
				IsMounting = true;
				m_MountHP = tran; //缓存Mount Transform
				m_ActiveMountActor = mount;
				m_HasActiveMountActor = true;

				mount.ModelRoot.gameObject.SetActive(true);

				ApplyMountAnimation(mount);

				if (mountCallBack != null)
				{
					mountCallBack(m_ActiveMountActor.m_ModelBuilder.mainSlot, true);
				}
			}
			else
            {
				Debug.LogError(mount.name + " : Not Exit HP_MOUNT!");
			}
		}

        public void ApplyMountAnimation(Actor mount)
        {
			var mountPoseMgr = mount.m_ModelBuilder.modelPoseMgr;
			var poseStack = m_ModelBuilder.modelPoseMgr.PushPose(mountPoseMgr.curPriority, mountPoseMgr.currentPoseID, mountPoseMgr.heightOffset);

			var aniID = m_ModelBuilder.GetAnimationID();
			if (m_Owner != null && m_Owner.StateIsMoving())
			{
				aniID = ActorAnimator.ActorAnimationID.walk;
			}
			else if (aniID != ActorAnimator.ActorAnimationID.walk)
			{
				aniID = ActorAnimator.ActorAnimationID.stand;
			}

			SetAnimator(aniID, false);
			mount.RunAnimator(aniID, false, m_ModelBuilder.GetSpeed());

			if (poseStack)
			{
				SetAnimatorHighestPriorityPose();
			}

			if (m_ShowMountAction)
			{
				m_ShowMountAction = false;
				m_ModelBuilder.SetTrigger(ActorStateMachineControllerBase.mountUpHash);
            }

			m_BeforeMountLocalPostion = m_ModelRoot.localPosition;
			m_BeforeMountLocalRotation = m_ModelRoot.localEulerAngles;
		}

		protected void ResetAnimator()
        {
			var aniID = m_ModelBuilder.GetAnimationID();
			if (m_Owner != null && m_Owner.StateIsMoving())
			{
				aniID = ActorAnimator.ActorAnimationID.walk;
			}
			else if (aniID != ActorAnimator.ActorAnimationID.walk)
			{
				aniID = ActorAnimator.ActorAnimationID.stand;
			}

			this.SetAnimator(aniID, false);
		}
        
        public void ApplyUnMountAnimation()
        {
			var mountPoseMgr = m_ActiveMountActor.m_ModelBuilder.modelPoseMgr;
			m_ModelBuilder.PopAnimatorPose(mountPoseMgr.curPriority, true, true);
			m_ModelBuilder.SetTrigger(ActorStateMachineControllerBase.mountDownHash);
		}

		/// <summary>
		/// 非主角模型在套用mount模型后，complete时需要重置坐骑的位置信息
		/// </summary>
		public void ResetMountPosition()
        {
			m_ModelRoot.localPosition = m_BeforeMountLocalPostion;
			m_ModelRoot.localEulerAngles = m_BeforeMountLocalRotation;
		}

		protected void UnMountActor(Transform parent)
		{
			if (m_HasActiveMountActor)
			{ 
#if UNITY_EDITOR
				if (m_ModelBuilder == null)
                {
					Debug.LogError("UnMountActor: " + name);
				}
#endif
				ApplyUnMountAnimation();

				m_HasActiveMountActor = false;
				m_ActiveMountActor = null;
			}

			m_ModelRoot.localPosition = m_BeforeMountLocalPostion;
			m_ModelRoot.localEulerAngles = m_BeforeMountLocalRotation;
		}

		protected void OnMountLoadFinish(AttachmentSlot slot, bool changeSkeleton)
		{
			if (slot == null) return;

			if (changeSkeleton)
			{
				MountActor(m_MountActor);
			}
		}

		public void SetModelRootUnVisible()
		{
			m_ModelRoot.gameObject.SetActive(false);
		}

		public void SetVisible(bool visible)
        {
			m_ModelRoot.gameObject.SetActive(visible);

			OnVisibleChange(visible);
		}

		public void OnVisibleChange(bool visible)
        {
			if (visible == false)
            {
				return;
            }

			SetAnimatorHighestPriorityPose();

			if (m_Owner != null && m_Owner.StateIsMoving())
            {
				RunAnimator(ActorAnimator.ActorAnimationID.walk, false, m_ModelBuilder.GetSpeed());
			}
		}

		//设置骨骼
		public void SetMainAsset(GameObject asset)
		{
			bodyAsset = asset;

			bodyTransform = asset.transform;

			m_ActorAnim = bodyAsset.GetComponent<ActorAnimator.ActorAnimControl>();
			if (m_ActorAnim != null)
            {
				m_ActorAnim.mOnEndOfAnimationDelegate = m_ModelBuilder.OnEndOFAnimation;
            }
		}

		private void OnMainAssetLoad(string key, GameObject asset)
		{
			SetMainAsset(asset);
		}
		

		public void LoadMainAsset(int id)
		{
			ConfigData.charModelInfo equipInfo;
			if (!ActorModelBuilder.GetBodyConfig(id, out equipInfo))
			{
				UnityEngine.Debug.LogError("LoadMainAsset No Config Defined :" + id.ToString());
				return;
			}

			LoadMainAsset(equipInfo);
		}

		private void LoadMainAsset(ConfigData.charModelInfo config)
		{
			m_ModelBuilder.LoadMainAsset(config);
		}

		public void LoadAttachment(eBodyParts part, int id)
		{
			m_ModelBuilder.LoadAttachment(part, id);
		}

		//身体模型 动态修改贴图资源 用于10级以下低等级基础模型强烈建议
		public void Change2DSprite(eBodyParts bodyPart, string nodeName, string spriteAb, string assetName)
		{
			m_ModelBuilder.Change2DSprite(bodyPart , nodeName, spriteAb, assetName);
		}

		public void Change2DSprite(eBodyParts bodyPart, string nodeName, string assetName)
		{
			string spriteAb = Common.Singleton<SpriteConfig>.Instance().Lookup2DAnimationSprite(assetName) ;
			if (string.IsNullOrEmpty(spriteAb) == false )
				m_ModelBuilder.Change2DSprite(bodyPart, nodeName, spriteAb, assetName);
		}
		
		public void SwitchToNormalAnimator(int AnimControlID) {
			m_ModelBuilder.SetRuntimeAnimatorController(AnimControlID);
			m_ActorAnim?.RestoreAnimationCullMode();
		}

		public void SwitchToBornAnimator(int AnimControlID) {
			m_ModelBuilder.SetRuntimeAnimatorController(AnimControlID);
			m_ActorAnim?.SetAnimationCullMode(AnimatorCullingMode.AlwaysAnimate);
		}

		public void SwitchToAnimator(int AnimControlID, AnimatorCullingMode mode) {
			m_ModelBuilder.SetRuntimeAnimatorController(AnimControlID);
			m_ActorAnim?.SetAnimationCullMode(mode);
		}

		public void SetAnimatorCullingMode(AnimatorCullingMode mode) {
			m_ActorAnim?.SetAnimationCullMode(mode);
		}

		public void ForceUpdateAnimator(float updateTime) {
			m_ActorAnim?.ForceUpdate(updateTime);
		}

		public void SetRuntimeAnimatorController(int RunTimeCtrlID) {
			if (m_ActorAnim != null) {
				m_ActorAnim.SetRuntimeAnimatorController(RunTimeCtrlID);
			}
		}

		public void ResetAnimation()
        {
			m_ActorAnim?.ResetAnimation();
        }

		/// <summary>
		/// 1：正常速度播放 <1：放慢速度，走路 播放
		/// </summary>
		/// <param name="speed"></param>
		/// <param name="updateAnimator"> 是否立刻更新并从 Base Layer 第一帧开始 </param>
		public void SetSpeed(float speed, bool updateAnimator = false)
		{
			m_ModelBuilder.SetSpeed(speed, updateAnimator);
			if (m_ActiveMountActor != null)
			{
				m_ActiveMountActor.SetSpeed(speed, updateAnimator);
			}
		}

		public float GetSpeed()
		{
			return m_ModelBuilder.GetSpeed();
		}

		public void RemoveAttachment(eBodyParts bodyPart)
		{
			m_ModelBuilder.RemoveAttachment(ActorModelBuilder.GetPartName(bodyPart));
		}

		public void RemoveAttachment(string key)
		{
			m_ModelBuilder.RemoveAttachment(key);
		}

		public int GetAttachmentID(string key)
		{
			return m_ModelBuilder.GetAttachmentID(key);
		}

		public AttachmentSlot GetAttachmentSlot(eBodyParts key)
		{
			return m_ModelBuilder.GetAttachmentSlot(key);
		}

		public Transform GetAttachmentPoint(string key, bool logError = false)
		{
			Transform node = null;

			if (m_ModelBuilder.GetHardPoint(key, out node, false, logError))
				return node;
			else
				return null;
		}

		public bool GetAttachmentPoint(string key, out Transform node, bool logError = false)
		{
			return m_ModelBuilder.GetHardPoint(key, out node, false, logError);
		}

		public Transform GetModelRoot()
		{
			return m_ModelRoot;
		}

		public void ResetModelRootRotation()
		{
			m_ModelRoot.localRotation = m_ModelRootRotation;
		}

		public void HideAttchmentPoint(bool hide, string key)
		{
			m_ModelBuilder?.HideAttachment(hide, key);
		}

		public void HideAllAttachment(bool hide)
        {
			m_ModelBuilder?.HideAllAttachment(hide);
        }
		#endregion
		/// <summary>
		/// 装挂到角色身上
		/// </summary>
		/// <param name="effectID"></param>
		/// <param name="attach"></param>
		/// <returns></returns>
		public int PlayEffect(int effectID, Vector3 offset, bool attach, bool autoRemove)
		{
			EffectObject e = null;
			if (EffectSystemLocator.effectManager.PlayEffect(out e, effectID, 0, 0, eParticleLifeEndEvent.RemoveTarget, null, eABLoadPriority.High) == true)
			{
				if (attach)
				{
					e.transform.SetParent(this_transform);
					e.transform.localPosition = offset;
				}
				else
				{
					e.transform.position = this_transform.position + offset;
				}

				if(autoRemove)
					m_AttachedEffectHandles.Add(e.Handle);

				return e.Handle;
			}
			else
				return -1;
		}

		public void RotationEffect(int handle, Vector3 rotation)
		{
			if (handle == -1)
				return;

			EffectObjectBase e;
			if (EffectSystemLocator.effectManager.FindEffect(handle, out e))
			{
				e.transform.localEulerAngles = rotation;
			}
		}

		#region --- Color
		public void SetColor(UnityEngine.Color col)
		{
			if (m_ColorMPB == null)
            {
				m_ColorMPB = new MaterialPropertyBlock();
			}
			m_ColorDataEx.SetData(0.0f, col, col, Ease.Linear);
			UpdateColor();
		}

		public Color GetColor()  
		{
			return m_ColorDataEx.Value;
		}

		public void FadeToColor(Color col, float duration, float delayTime, System.Action onComplete)
		{
			if (m_ColorMPB == null) 
			{
				m_ColorMPB = new MaterialPropertyBlock();
			}
			m_ColorDataEx.SetData(duration, m_ColorDataEx.Value, col, Ease.Linear, delayTime, onComplete);
			UpdateColor();
		}
		#endregion

		public Transform GetRootTransform()
		{
			return m_ModelBuilder.transform;
		}

		public void ShowShadow(bool show)
		{
		}

		public void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset,
						  System.Action onMountFinish)
		{
            Mount(mountBodyID, false);
		}

		public void UnMount()
		{
			UnMount(true);
		}

		public void SetShaderType(int typo)
		{
		}

		public virtual void SetShaderRenderQueue(int renderQueue, int zTest)
		{
		}

		public Transform GetSlotTransform(string hangPoint)
		{
			if (string.IsNullOrEmpty(hangPoint)) {
				return m_ModelBuilder.transform;
			}
			Transform trans;
			if (!m_ModelBuilder.GetHardPoint(hangPoint, out trans, true, true)) {
				return m_ModelBuilder.transform;
			}
			return trans;
		}

		/// <summary>
		/// 剔除情况下，减少更新
		/// </summary>
		public void CheckCulling(Vector3 camPos,float width, float height)
        {
		}

		public void SetAnimation(bool flag)
		{
		}

		public int PlayEffectOnActor(int effectID, string hangPoint, Vector3 offset, Vector3 scale, int OrderOffset = 0)
		{
			Transform parent = null;

			if (string.IsNullOrEmpty(hangPoint))
			{
				parent = m_ModelBuilder.transform;
			}
			else if (!m_ModelBuilder.GetHardPoint(hangPoint, out parent, true, true))
			{
				parent = m_ModelBuilder.transform;
			}

			EffectObject e = null;
			if (EffectSystemLocator.effectManager.PlayEffect(out e, effectID, 0, 0, eParticleLifeEndEvent.RemoveTarget, null, eABLoadPriority.High) == true)
			{
				e.transform.SetParent(parent, false);
				e.transform.localPosition = offset;
				e.transform.localRotation = Quaternion.Euler(Vector3.zero);
				e.transform.localScale = scale;
				return e.Handle;
			}

			return -1;
		}

		public void RemoveEffectOnActor(int id)
		{
			EffectSystemLocator.effectManager.StopEffect(id);
		}

		public int PlayEffect(string hangPoint, int effectID, bool attach = true )
		{
			Transform parent = this.transform;

			if (string.IsNullOrEmpty(hangPoint) == false &&
				!m_ModelBuilder.GetHardPoint(hangPoint, out parent, false, false))
			{
				parent = m_ModelBuilder.transform;
			}

			EffectObject e = null;
			if (EffectSystemLocator.effectManager.PlayEffect(out e, effectID, 0, 0, eParticleLifeEndEvent.RemoveTarget, null, eABLoadPriority.High) == true)
			{
				if (attach)
				{
					e.transform.SetParent(parent, false);
					m_AttachedEffectHandles.Add(e.Handle);
				}
				else
					e.transform.position = parent.position;

				return e.Handle;
			}
			else
				return -1;
		}

		public int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach , bool autoRemove )
		{
			EffectObject e = null;
			if (EffectSystemLocator.effectManager.PlayEffect(out e, effectID, 0, 0, eParticleLifeEndEvent.RemoveTarget, null, eABLoadPriority.High) == true)
			{
				if (attach)
				{
					e.transform.SetParent(this_transform);
					e.transform.localPosition = offset;
				}
				else
					e.transform.position = this_transform.position + offset;

				e.transform.localScale = scale;

				if (autoRemove)
					m_AttachedEffectHandles.Add(e.Handle);

				return e.Handle;
			}
			else
				return -1;
		}

		//设置摄影机，控制展示模型
		public FollowCamera SetFollowCameraRenderTexture(RenderTexture render)
        {
			if (m_FollowCamera == null)
			{
				GameObject cc = new GameObject("FollowCamera");
				cc.transform.SetParent(transform, false);
				m_FollowCamera = cc.AddComponent<FollowCamera>();
				m_CameraRefCount = 0;
			}
			else
            {
				m_FollowCamera.EnableCamera(true);
            }
			
			m_CameraRefCount++;
			SetRendererLayer(SceneDefault.LAYER_3DGUI);
			
			m_FollowCamera.SetRendertexture(render);

			return m_FollowCamera;
		}

		public void DisableFollowCamera(int targetLayer = 0)
        {
			--m_CameraRefCount;

			if (m_CameraRefCount <= 0 && m_FollowCamera != null)
            {
				m_FollowCamera.EnableCamera(false);

				if (m_CastProjectShadow)
                {
                    ResumeShadow();
                }
                else
				{
					SetRendererLayer(targetLayer);
				}
			}
        }

		protected int m_RendererLayer = SceneDefault.LAYER_ACTOR;

		public void SetRendererLayer(int layer)
		{
			m_RendererLayer = layer;
			m_ModelBuilder.SetRendererLayer(layer);
			m_MountActor?.SetRendererLayer(layer);
		}

		public void SetRendererEnable(bool enable)
		{
			m_ModelBuilder?.SetRendererEnable(enable);
			m_MountActor?.SetRendererEnable(enable);
		}

		protected int m_SortingLayer = -1;
		public void SetSortingLayer(string sortingLayer)
		{
			m_SortingLayerName = sortingLayer;

			if (string.IsNullOrEmpty(sortingLayer))
			{
				m_SortingLayer = -1;
			}
			else
			{
				m_SortingLayer = SortingLayer.NameToID(sortingLayer);
				m_ModelBuilder.SetSortingLayer(m_SortingLayer);
				m_MountActor?.SetSortingLayer(m_SortingLayer);
			}

			var groups = GetComponentsInChildren<SortingGroup>(true);
			foreach (var group in groups)
            {
				group.sortingLayerName = sortingLayer;
            }
		}

		public void SetScale(float scale)
		{
			m_Scale = scale;
			transform.localScale = new Vector3(isFlipX ? -scale : scale, isFlipY ? -scale : scale, scale);
		}

		public void SetFlipX(bool flip)
		{
			isFlipX = flip;
			Vector3 scale = transform.localScale;
			scale.x = flip ? -m_Scale : m_Scale;
			transform.localScale = scale;
		}

		public void SetFlipY(bool flip)
        {
			isFlipY = flip;
			Vector3 scale = transform.localScale;
			scale.y = flip ? -m_Scale : m_Scale;
			transform.localScale = scale;
		}

		public void SetOffset(Vector3 offset)
		{
			transform.localPosition = offset;
		}

		//射线接口
		public void EnableRayHit(bool enable)
		{
		}

		public bool RayHit(Vector3 pos, Ray ray)
		{
			return false;
		}

		public bool RayHitPerspective(Vector3 pos)
		{
			return false;
		}

		//序列帧动画接口
		public void SetAnimationState(int iStateID, float speed = 1.0f, UnityEngine.Events.UnityAction<int> onStateFinish = null,
			int iLeaveStateID = -1, int loopMode = -1)
		{
			m_ModelBuilder.SetAnimator(iStateID, true, speed, true);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetAnimator(iStateID, speed, true, false);
			}
		}

		public void StopAnimationState(int iState = 0, float pregess = 1.0f)
		{
			StopAnimator();
		}

		public void SetAnimationSpeed(float speed)
		{
			m_ModelBuilder.SetSpeed(speed, false);
			if (m_HasActiveMountActor)
			{
				m_ActiveMountActor.SetSpeed(speed, false);
			}
		}

		public int GetSortID()
		{
			return 0;
		}

		public void LoadBody(int bodyID, int[] slots, bool isGUI, float scale, bool isSoftClip = false, System.Action onLoadFinish = null, bool small = false)
		{
			m_ModelBuilder.LoadMainAsset(bodyID);
		}

		public void SetOrderInLayer(int orderInLayer)
		{
			m_OrderInLayer = orderInLayer;
			if (m_OrderInLayer != int.MinValue)
			{
				m_ModelBuilder.SetOrderInLayer(orderInLayer);
				m_MountActor?.SetOrderInLayer(orderInLayer);
			}
		}

		protected void SetSortingLayer(int sortingLayer)
		{
			m_SortingLayer = sortingLayer;
			if (sortingLayer != -1)
			{
				m_ModelBuilder.SetSortingLayer(sortingLayer);
				m_MountActor?.SetSortingLayer(sortingLayer);
			}
		}

		public void showModel(bool show)
        {
			m_ModelRoot.gameObject.SetActive(show);
			if (m_HasActiveMountActor)
				m_ActiveMountActor.showModel(show);
		}
		public void OnRespawn()
		{
			m_ModelBuilder.SetCallbacks(OnMainAssetLoaded , OnAttachmentLoaded );

            if (m_MountActor != null)
            {
	            m_MountActor.SetBodyLoadCallback(OnMountLoadFinish, null);
            }
		}

		protected int m_OrderInLayer = int.MinValue;

		public List<int> m_AttachedEffectHandles = new List<int>();

		//回收时 清除
		protected void RecycleSelf()
        {
			bodyAsset = null;
			bodyTransform = null;
			m_ActorAnim = null;

			for (int i = m_AttachedEffectHandles.Count - 1; i >= 0; i--)
			{
				int key = m_AttachedEffectHandles[i];
				EffectSystemLocator.effectManager.StopEffect(key);
			}
			m_ModelBuilder?.OnRecycle();
		} 

		public void OnRecycle()
		{
			m_ShowMountAction = false;

			MountId = 0;
			m_LoadedMountId = 0;
			IsShowMount = true;
			IsMounting = false;
			m_HasActiveMountActor = false;
			m_ActiveMountActor = null;
			m_MountHP = null;

			RecycleSelf();

			if (m_MountActor != null)
			{
				m_MountActor.SetBodyLoadCallback(null, null);
				m_MountActor.RecycleSelf();
			}
		}

		/// <summary>
		/// 加载部位模型队列，只加载队列的最后一项。
		/// </summary>
		public void FlushLoadQueue()
		{
			m_ModelBuilder.FlushLoadQueue();
		}

		public Transform FindNode(string name)
		{
			return m_ModelBuilder.FindNode(name);
		}

		/// <summary>
		/// 设置是否延展动画
		/// </summary>
		/// <param name="flag"></param>
		public void SetPreloadExtendAnimations(bool flag)
        {
			m_ModelBuilder.SetPreloadExtendAnimations(flag);
		}

		public bool GetMountAttachmentPoint(string key, out Transform node, bool logError = false)
		{
			if (!m_HasActiveMountActor)
			{
				node = null;
				return false;
			}
			else
			{
				return m_ActiveMountActor.GetAttachmentPoint(key, out node, false);
			}
		}

		//手动播放单次动作
		public void TriggerAnimation()
        {
			m_ModelBuilder.SetTrigger();
		}

		public void SetClockID(string clockID)
		{
			m_ModelBuilder.clockID = clockID;
		}

		public void SetMaterialKeyword(string keyword, bool flag)
        {
			m_ModelBuilder.SetMaterialKeyword(keyword,flag);
        }

		public void LoadMainAssetWithCombinedSkinMesh(int bodyID, int[] parts)
		{
			m_ModelBuilder.LoadMainAssetWithCombinedSkinMesh(bodyID, parts);
		}

		public bool CheckAllAttachmentsIsLoadFinish()
		{
			return m_ModelBuilder.CheckAllAttachmentsIsLoadFinish();
		}
		public void DrawToBuffer(CommandBuffer commandBuffer)
		{
		}

		public void SetUpdateMode(int updateMode)
		{

		}

		#region IActor

		public void SetGray(bool gray)
		{
		}

		public void GUILoadBody(int bodyID, int[] slots, float scale, bool isSoftClip = false, float fadeInTime = -1f, System.Action onLoadFinish = null)
		{
			LoadBody(bodyID, slots, true, scale, isSoftClip, onLoadFinish);
		}

		public void LoadBody(string bodyName, List<string> slotComponnets, bool isGUI, float scale, System.Action onLoadFinish = null, bool small = false)
		{
		}

		public void LoadSlot(string targetSlot, int slotID, bool small = false)
		{
			LoadAttachment(ActorModelBuilder.GetPartEnum(targetSlot), slotID);
		}

		public void HideSlot(string slotName)
		{
			HideAttchmentPoint(true, slotName);
		}

		public void SetSortingOrder(int sortOrder)
		{
			SetOrderInLayer(sortOrder);
		}

		public float GetScale()
		{
			return m_Scale;
		}

		public bool GetFlipX()
		{
			return isFlipX;
		}

		public Vector3 GetHudOffset()
		{
			return Vector3.zero;
		}

		public Vector3 GetBottomHudOffset()
		{
			return Vector3.zero;
		}

		public void ChangeSlotDisplay(string targetSlotName, string slotName, int id)
		{
		}

		public void AddSkeletonSlot(string targetSlotName, string separatorSlotName, int id)
		{
		}

		public void ChangeFollowActorSlotDisplay(string followSlotName, string slotName, string attachmentName, int id)
		{
		}

		public void ChangeSlotImage(string slotName, string iconName)
		{
		}

		public void SetSlotInheritColor(string slotName, string subSlotName, bool inherit)
		{
		}

		public void Twinkle(float duration, Color color, Ease ease = Ease.Flash)
		{
		}

		public void DOLocalMove(Vector3 targetValue, float loopTime)
		{
		}

		public void DOLocalMove(Vector3 targetValue, float speed, int ease)
		{
		}

		public void StopLocalMove()
		{
		}

		#endregion

		void IActor.SetAnimationStateWithProgress(int iStateID, float progress, float speed, UnityAction<int> onStateFinish, int iLeaveState, int loopMode)
		{
			
		}

		public void SetFreezeAnimation(bool freeze)
		{
			
		}
	}
}
