/*
 * Wraps a Unity Animator so callers drive it by integer action IDs, pose, flag and speed, not by
 * raw parameters, and passes each change on through ActorStateMachineControllerBase. A remap table
 * lets one requested ID play another, while the requested ID is kept as AnimationID for
 * end-of-animation callbacks. When an ExtendAnimationGroupLoader is assigned, extra clips come in
 * groups on demand. A state or pose whose group is not loaded is only recorded, and
 * IsAnimationReady starts the load. OnExtendAnimationsLoad then patches the override controller
 * and replays the recorded pose, flag and state. Pool hooks clear the runtime IDs on despawn and
 * restore the default controller on respawn.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ActorAnimator
{
    [RequireComponent(typeof(Animator))]
    public class ActorAnimControl : MonoBehaviour, IAnimationStateEvents, PoolSystem.IPooledRuntimeComponent, IActorAnimControl
    {
        /// <summary>
        /// Fetched in Awake; every animator call is guarded by m_HasAnimator instead of a null
        /// check.
        /// </summary>
        [HideInInspector]
        protected Animator  m_ThisAnimator;

        private int             m_AnimationID;			                // 当前动作ID
        private int             m_RealAnimationID;                          // 当前ActionID查表后的动作ID
        private bool            m_LeaveState;				                // 是否离开本状态
        /// <summary>
        /// Index into runtimeAnimatorController of the controller now assigned; it starts at 0, so
        /// selecting index 0 before any switch does nothing.
        /// </summary>
        private int             m_CurrentRuntimAnimator;                    // 当前使用的Animator
        /// <summary>
        /// Culling mode read in Awake and written back by RestoreAnimationCullMode.
        /// </summary>
        private AnimatorCullingMode m_DefaultAnimatorCullingMode;
        private bool                m_HasAnimator;
        /// <summary>
        /// Maps a requested action ID to the ID actually sent to the animator; filled by
        /// ReplaceAnimationID and applied by SetAnimationState and SetInteger, but not by
        /// RunAnimatorWithName.
        /// </summary>
        protected Dictionary<int, int>  m_PlacingAnimation = new Dictionary<int, int>();    // 动物动字表

        private OnEndOfAnimationDelegate m_OnEndOfAnimationDelegate;
        [HideInInspector]
        public int                  m_animatorOverrideControllerID;            // 外部通过设定这个来轮换Runtime Controller

        /// <summary>
        /// Candidate controllers chosen by SetRuntimeAnimatorController(int); with an extend
        /// loader, entry 0 is replaced in Awake by a private clone, which OnExtendAnimationsLoad
        /// treats as an AnimatorOverrideController.
        /// </summary>
        public List<RuntimeAnimatorController> runtimeAnimatorController;

        public ExtendAnimationGroupLoader m_ExtendAnimationGroupLoader;
        protected ExtendAnimationGroupLoaderImpl m_ExtendAnimationGroupLoaderImpl;

        OnEndOfAnimationDelegate IActorAnimControl.mOnEndOfAnimationDelegate
        {
            set
            {
                m_OnEndOfAnimationDelegate = value;
            }
        }

        /// <summary>
        /// Last pose requested; kept even while its clips are still loading, so
        /// OnExtendAnimationsLoad can reapply it.
        /// </summary>
        private int m_PoseID;        // 当前姿势;
        public int AnimationID
        {
            get
            {
                return m_AnimationID;
            }
            set
            {
                m_AnimationID = value;
            }
        }
        public float m_curSpeed = 1f;

        public bool SupportPose = true;

        /// <summary>
        /// Hands OnEndOfAnimation to the state machine side as a delegate.
        /// </summary>
        public ActorStateMachineControllerBase.MonoOnEndOfAnimation monoOnEndOfAnimation
        {
            get
            {
                return OnEndOfAnimation;
            }
        }

        /// <summary>
        /// True when no extend loader is assigned, which makes IsAnimationReady answer true without
        /// asking any loader.
        /// </summary>
        bool m_IsAnimationAllReady = true;

        public List<int> m_CombinedBodyPartAnimatorType { get; set; }

        void Awake()
        {
            this.m_ThisAnimator = GetComponent<Animator>();
            if (this.m_ThisAnimator != null)
            {
                this.m_HasAnimator = true;
            }
            else
            {
                this.m_HasAnimator = false;
                return;
            }

            this.m_DefaultAnimatorCullingMode = this.m_ThisAnimator.cullingMode;
            this.m_IsAnimationAllReady = m_ExtendAnimationGroupLoader == null;

            if (!m_IsAnimationAllReady)
            {
                // Clones controller 0 so that the clip overrides applied later change only this
                // actor's copy and not the shared asset.
                var controllerInstance = Instantiate(runtimeAnimatorController[0]);
                runtimeAnimatorController[0] = controllerInstance;
                m_ThisAnimator.runtimeAnimatorController = controllerInstance;
                // The loader reports each finished group to OnExtendAnimationsLoad.
                m_ExtendAnimationGroupLoaderImpl = new ExtendAnimationGroupLoaderImpl(m_ExtendAnimationGroupLoader, OnExtendAnimationsLoad);
            }

            // Recorded after the clone, so SetDefaultRuntimeAnimatorController on respawn restores
            // the per-instance copy and not the original asset.
            m_DefaultRuntimeAnimatorController = m_ThisAnimator.runtimeAnimatorController;
        }

        void OnDestroy()
        {
            // Disposes each group loader's asset reference.
            if (m_ExtendAnimationGroupLoaderImpl != null)
            {
                m_ExtendAnimationGroupLoaderImpl.OnDestroy();
            }
        }

        /* 设置状态 */
        public void SetAnimationState(int iState, bool bLeaveState, float speed, bool forceChange = true)
        {
            // forceChange defaults to true, so an unchanged ID is skipped only when the caller
            // passes false.
            if (this.AnimationID != iState || forceChange)
            {
                int origin_state = 0;
                this.m_AnimationID = iState;    // 记录原AnimationID

                // Example: after ReplaceAnimationID(5, 20), a request for 5 keeps AnimationID at 5
                // but drives the animator with 20.
                if (this.m_PlacingAnimation.TryGetValue(iState, out origin_state))
                    iState = origin_state;      // 置换动字

                this.m_RealAnimationID = iState;    // 此为置换后动字
                this.m_LeaveState = bLeaveState;    // 记录状态
                // When the clip group is not loaded yet, this check starts its load and the state
                // is not sent; the recorded IDs and leave flag are replayed by
                // OnExtendAnimationsLoad.
                if (this.m_HasAnimator && this.IsAnimationReady(m_PoseID, iState))
                {
                    ActorStateMachineControllerBase.SetState(this.m_ThisAnimator, iState, bLeaveState);
                }

                // Speed is applied even when the state was deferred, without forcing an animator
                // update.
                this.SetSpeed(speed, false);
            }
        }

        /* 设置动作姿势 */
        public void SetAnimationPose(int iPose)
        {
            m_PoseID = iPose;
            // Readiness is checked against the last mapped state, because a pose and a state may
            // belong to different groups.
            if(SupportPose && this.m_HasAnimator && IsAnimationReady(m_PoseID, m_RealAnimationID))
            {
                ActorStateMachineControllerBase.SetPose(this.m_ThisAnimator, iPose);
            }
        }

        public void SetTrigger()
        {
            if(this.m_HasAnimator)
            {
                ActorStateMachineControllerBase.SetTrigger(this.m_ThisAnimator);
            }
        }

        /* 设置Trigger */
        public void SetTrigger(int hashID)
        {
            if(this.m_HasAnimator)
            {
                ActorStateMachineControllerBase.SetTrigger(this.m_ThisAnimator, hashID);
            }
        }

        public void SetLeave(bool flag)
        {
            if(this.m_HasAnimator)
            {
                ActorStateMachineControllerBase.SetLeave(this.m_ThisAnimator, flag);
            }
        }

        /* 设置状态 */
        public void SetInteger(int iState)
        {
            // Unlike SetAnimationState, this remaps the ID but leaves m_RealAnimationID untouched
            // and sends it without a readiness check.
            int origin_state = 0;
            AnimationID = iState;

            if (this.m_PlacingAnimation.TryGetValue(iState, out origin_state))
                iState = origin_state;      // 置换动字

            if (this.m_HasAnimator)
            {
                ActorStateMachineControllerBase.SetInteger(this.m_ThisAnimator, iState);
            }
        }

        public bool AnimationLeaves()
        {
            return true;
        }

        /* 设置动画速度 */
        public void SetSpeed(float speed, bool updateAnimator)
        {
            this.m_curSpeed = speed;
            if(this.m_HasAnimator)
            {
                this.m_ThisAnimator.speed = this.m_curSpeed;
                // Update(0) makes the animator evaluate at once with a zero time step, so the new
                // speed is applied without waiting for the next regular update.
                if (updateAnimator)
                    this.m_ThisAnimator.Update(0);
            }
        }

        public void EnabledAnimator(bool isEnabled)
        {
            if(this.m_HasAnimator)
            {
                this.m_ThisAnimator.enabled = isEnabled;
            }
        }

        // 动画播放完执行的回调
        public void OnEndOfAnimation(int id)
        {
            // Stores the ID the animator reported before notifying the delegate, which is set
            // through the IActorAnimControl property and may be null.
            AnimationID = id;
            if (m_OnEndOfAnimationDelegate != null)
            {
                m_OnEndOfAnimationDelegate(id);
            }
        }

        // 设置Controller
        public void SetRuntimeAnimatorController(int index)
        {
            if (!this.m_HasAnimator)
            {
                return;
            }

            // Selecting the current index does nothing; an index past the end of the list, or one
            // pointing at a null entry, is ignored as well.
            if (this.m_CurrentRuntimAnimator == index)
            {
                return;
            }

            if (this.runtimeAnimatorController.Count > index)
            {
                RuntimeAnimatorController tmp = this.runtimeAnimatorController[index];
                if (tmp != null)
                {
                    m_CurrentRuntimAnimator = index;
                    m_ThisAnimator.runtimeAnimatorController = tmp;
                    // After the swap the current requested action is sent again at speed 1 with no
                    // leave flag.
                    this.SetAnimationState(AnimationID, false, 1.0f);
                }
            }
        }

        // 恢复动画
        public void ResetAnimation()
        {
            // forceChange stays at its default of true, so the stored ID is sent again with the
            // stored leave flag and speed even though it has not changed.
            SetAnimationState(this.m_AnimationID, this.m_LeaveState, this.m_curSpeed);
        }

        public void StopAnimator()
        {
            if (this.m_HasAnimator)
            {
                this.m_ThisAnimator.enabled = false;
            }
        }

        public void StopParticle()
        {
        }

        // 放置动字
        public void ReplaceAnimationID(int keyID, int valueID)
        {
            // Overwrites any existing mapping for keyID; only later SetAnimationState and
            // SetInteger calls see it, and the playing state is not sent again.
            m_PlacingAnimation[keyID] = valueID;
        }

        // 移除动字
        public void RemoveAnimationID(int keyID)
        {
            // Removing a key that is not present does nothing.
            m_PlacingAnimation.Remove(keyID);
        }

        public void SetAnimationCullMode(AnimatorCullingMode mode)
        {
            if (m_HasAnimator)
            {
                this.m_ThisAnimator.cullingMode = mode;
            }
        }

        public void RestoreAnimationCullMode()
        {
            if (m_HasAnimator)
            {
                this.m_ThisAnimator.cullingMode = m_DefaultAnimatorCullingMode;
            }
        }

        /* 强行更新动画 */
        public void ForceUpdate(float updateTime)
        {
            // Skipped while the object is inactive in the hierarchy; otherwise advances the
            // animator by updateTime seconds.
            if (this.m_HasAnimator && this.gameObject.activeInHierarchy )
                this.m_ThisAnimator.Update(updateTime);
        }

        public bool IsAnimationReady(int poseID, int stateID)
        {
            if (m_IsAnimationAllReady)
                return true;
            else
            {
                // Delegates to the group loader, which may start loading the needed group and then
                // report false.
                return m_ExtendAnimationGroupLoaderImpl.IsAnimationReady(poseID, stateID);
            }
        }

        public void PreloadExtendAnimations()
        {
            if (m_IsAnimationAllReady) return;
            if (m_ExtendAnimationGroupLoaderImpl != null)
            {
                // Starts loading every group that is not yet loaded, without waiting for a state
                // to request it.
                m_ExtendAnimationGroupLoaderImpl.PreloadExtendAnimations();
            }
        }

        public void OnExtendAnimationsLoad(object[] args, ConfigData.AnimationClipList prefab)
        {
            // With an empty controller list the loaded clips are left unused.
            if (runtimeAnimatorController.Count == 0)
                return;
            var anOr = runtimeAnimatorController[0] as AnimatorOverrideController;
            var anOr_overrides = new List<KeyValuePair<AnimationClip, AnimationClip>>();
            var lookup = prefab.animationClipLookup;
            // Each pair is (original clip, current override); only entries whose original clip
            // appears in the loaded lookup are replaced, and the rest keep their current override.
            anOr.GetOverrides(anOr_overrides);
            for (int i = 0; i < anOr_overrides.Count; ++i)
            {
                var key = anOr_overrides[i].Key;
                AnimationClip clip;
                if (lookup.TryGetValue(key, out clip))
                {
                    anOr_overrides[i] = new KeyValuePair<AnimationClip, AnimationClip>(key, clip);
                }
            }
            anOr.ApplyOverrides(anOr_overrides);

            // args[0] is the group ID that ExtendAnimationLoaderImpl.Load packed into the request.
            int animationLoadedGroupID = (int)args[0];

            // The deferred pose, flag and state are pushed to the animator only if the current
            // pose and state belong to the group just loaded; loads of other groups change clips
            // but send nothing.
            if (m_ExtendAnimationGroupLoader.GetGroupID(m_PoseID, m_RealAnimationID) == animationLoadedGroupID)
            {
                if (SupportPose)
                    ActorStateMachineControllerBase.SetPose(this.m_ThisAnimator, m_PoseID);
                ActorStateMachineControllerBase.SetFlag(this.m_ThisAnimator, m_FlagID);
                ActorStateMachineControllerBase.SetState(this.m_ThisAnimator, m_RealAnimationID, m_LeaveState);
            }
        }

        public void OnCreate(PoolSystem.PooledAsset pa)
        {

        }
        /// <summary>
        /// Despawn clears the tracked IDs without touching animator parameters; respawn restores
        /// the controller captured in Awake.
        /// </summary>
        public void OnDespawn()
        {
            this.ResetRunAnimatorParameters();
        }
        public void OnRespawn()
        {
            this.SetDefaultRuntimeAnimatorController();
        }

        public void SetAnimationFlag(int nFlag)
        {
            // The flag is stored before the animator checks, so OnExtendAnimationsLoad can apply
            // it once its group arrives.
            this.m_FlagID = nFlag;
            if (!this.m_HasAnimator)
            {
                return;
            }

            if (IsAnimationReady(m_PoseID, m_RealAnimationID))
            {
                ActorStateMachineControllerBase.SetFlag(this.m_ThisAnimator, nFlag);
            }
        }

        private int m_FlagID;

        // 重置Animator，运行时通用数据
        public void ResetRunAnimatorParameters()
        {
            // Clears only the IDs this component tracks; the remap table and m_curSpeed are kept.
            this.m_AnimationID = 0;
            this.m_RealAnimationID = 0;
			this.m_CurrentRuntimAnimator = 0;
            this.m_PoseID = 0;
            this.m_FlagID = 0;

            this.m_LeaveState = false;

            this.SetCombinedBodyPartAnimatorType(null);
        }

        // 重置整个Animator
        public void ResetAnimatorParameters()
        {
            this.ResetRunAnimatorParameters();

            if (!this.m_HasAnimator)
            {
                return;
            }

            // Walks every parameter of the current controller and writes back its default value;
            // triggers are reset, not set.
            for (int i = 0; i < this.m_ThisAnimator.parameterCount; i++)
            {
                var iterator = this.m_ThisAnimator.parameters[i];
                switch (iterator.type)
                {
                    case AnimatorControllerParameterType.Bool:
                        this.m_ThisAnimator.SetBool(iterator.nameHash, iterator.defaultBool);
                        break;
                    case AnimatorControllerParameterType.Float:
                        this.m_ThisAnimator.SetFloat(iterator.nameHash, iterator.defaultFloat);
                        break;
                    case AnimatorControllerParameterType.Int:
                        this.m_ThisAnimator.SetInteger(iterator.nameHash, iterator.defaultInt);
                        break;
                    case AnimatorControllerParameterType.Trigger:
                        this.m_ThisAnimator.ResetTrigger(iterator.nameHash);
                        break;
                    default:
                        break;
                }
            }
        }

        // 根据名字读动作
        public void RunAnimatorWithName(string stateName, int layer)
        {
            if (!this.m_HasAnimator)
            {
                return;
            }

            // Plays the named state directly, bypassing the ID remap and the load check.
            m_ThisAnimator.Play(stateName, layer);
        }

        private RuntimeAnimatorController m_DefaultRuntimeAnimatorController;

        // 设置自定义Runtime Animator Controller
        public void SetRuntimeAnimatorController(RuntimeAnimatorController input)
        {
            // Assigns the given controller directly; neither m_CurrentRuntimAnimator nor
            // m_HasAnimator is updated.
            if (!this.m_HasAnimator)
            {
                this.m_ThisAnimator = GetComponent<Animator>();
            }

            this.m_ThisAnimator.runtimeAnimatorController = input;
        }

        // 恢复默认
        public void SetDefaultRuntimeAnimatorController()
        {
            if (!this.m_HasAnimator)
            {
                return;
            }

            this.m_ThisAnimator.runtimeAnimatorController = m_DefaultRuntimeAnimatorController;
        }

        /// <summary>
        /// 设置空间相关的动画状态
        /// </summary>
        /// <param name="info"></param>
        public void SetCombinedBodyPartAnimatorType(List<int> info)
        {
        }
    }
}
