/*
 * Drives a DragonBones armature from integer state IDs. Each ID is looked up in AnimationNameKey,
 * and the row's clip name, fade time and repeat count feed FadeIn. Playback speed is the product
 * of a per-state speed and a separate scale. A one-shot finish callback is attached per state; it
 * fires when the clip completes or when another state replaces it, and completion may then chain
 * to an explicit leave state or to the row's LeaveTo. InitArmatureComponet must supply the
 * armature before playback has any effect.
 */
using UnityEngine;
using ConfigData;
using DragonBones;
using UnityEngine.Events;

namespace ActorAnimator
{
    // Dragon bone动字控制
    public class DragonBoneAnimControl
    {
        /* 设置Component */
        public void InitArmatureComponet(UnityArmatureComponent target)
        {
            this.m_UnityArmatureComponent = target;
            if (this.m_UnityArmatureComponent != null)
            {
                // Only the COMPLETE event is subscribed, and OnAnimationEventHandler handles it.
                m_UnityArmatureComponent.AddDBEventListener(EventObject.COMPLETE, this.OnAnimationEventHandler);
            }
        }

        protected float m_ScaleTime = 1;
        protected float m_SpeedScale = 1;
        public float ScaleTime
        {
            get
            {
                // Example: a state speed of 2 with a scale of 0.5 plays at timeScale 1.
                return m_ScaleTime * m_SpeedScale;
            }
        }

        internal void CallStateFinishEvent(int stateID)
        {
            if (m_OnStateFinish != null)
            {
                // The field is cleared before the call, so each callback runs at most once and may
                // register a new one, for instance by starting another state, without it being
                // wiped afterwards.
                var func = m_OnStateFinish;
                m_OnStateFinish = null;
                func(stateID);
            }
        }

        internal void ReleaseStateFinishEvent()
        {
            m_OnStateFinish = null;
        }

        /// <summary>
        /// Explicit state to chain to when the current clip completes; -1 defers to the row's
        /// LeaveTo.
        /// </summary>
        private int m_iLeaveStateID = -1;

        private void OnAnimationEventHandler(string type, EventObject eventObject)
        {
            if (m_CurAnimationStateInfo != null)
            {
                // 动字播放完毕触发
                CallStateFinishEvent(m_CurAnimationStateInfo.id);

                // No chaining happens for a completion raised in the same frame the current state
                // was started.
                if (m_Frame != Time.frameCount)
                {
                    if (m_iLeaveStateID != -1)
                    {
                        // Chained states get no finish callback and no explicit leave ID, so any
                        // further chaining comes only from their rows' LeaveTo.
                        this.SetAnimationState(m_iLeaveStateID, this.m_ScaleTime, null, -1);
                    }
                    else if(m_CurAnimationStateInfo.LeaveTo != -1)
                    {
                        this.SetAnimationState(m_CurAnimationStateInfo.LeaveTo, this.m_ScaleTime, null, -1);
                    }
                }
            }
            else
            {
                // With no current state, the callback still runs and receives -1.
                CallStateFinishEvent(-1);
            }
        }

        /* 设置状态 */
        public void SetAnimationState(int iState, float speed, UnityAction<int> onStateFinish, int iLeaveStateID, int loopMode = -1)
        {
            int LastID = (this.m_CurAnimationStateInfo != null) ? this.m_CurAnimationStateInfo.id : -1;
            // An interrupted state still gets its finish callback, with its own ID, before the new
            // one is set.
            CallStateFinishEvent(LastID);

            this.m_OnStateFinish = onStateFinish;
            m_iLeaveStateID = iLeaveStateID;

            // The row is fetched even without an armature, so the current state info stays up to
            // date.
            this.m_CurAnimationStateInfo = AnimationNameKey.Get(iState);
            this.m_ScaleTime = speed;
            if (this.m_UnityArmatureComponent)
            {
                m_Frame = Time.frameCount;
                this.m_UnityArmatureComponent.animation.timeScale = ScaleTime;
                // loopMode -1 uses the row's RepeatCount; any other value overrides it.
                var realLoopMode = loopMode == -1 ? this.m_CurAnimationStateInfo.RepeatCount : loopMode;
                this.m_UnityArmatureComponent.animation.FadeIn(
                    m_CurAnimationStateInfo.Name, m_CurAnimationStateInfo.FadeTime, realLoopMode, 0 ,null, AnimationFadeOutMode.SameLayerAndGroup);
            }
            
        }

        public void SetSpeed(float speed)
        {
            this.m_ScaleTime = speed;
            if (this.m_UnityArmatureComponent != null)
            {
                m_UnityArmatureComponent.animation.timeScale = ScaleTime;
            }
        }

        public void SetSpeedScale(float speedScale)
        {
             this.m_SpeedScale = speedScale;
            // 发送消息刷新，以便数据被更新
             SetSpeed(m_ScaleTime);
        }

        public void ResumeState()
        {
            // While stopped, resuming repeats a full stop instead of replaying the clip.
            if (m_Stop)
            {
                Stop(-1, 0);
                return;
            }

            if (m_CurAnimationStateInfo == null)
            {
                m_CurAnimationStateInfo = AnimationNameKey.Default;
            }
            // Dereferences the armature without a check, so a component must have been set.
            this.m_UnityArmatureComponent.animation.FadeIn(
                m_CurAnimationStateInfo.Name
                , m_CurAnimationStateInfo.FadeTime
                , m_CurAnimationStateInfo.RepeatCount
                , 0
                ,null
                , AnimationFadeOutMode.SameLayerAndGroup);
            m_UnityArmatureComponent.animation.timeScale = ScaleTime;

        }

        /// <summary>
        /// Returns every field to its starting value and drops the armature and any pending
        /// callback without invoking it.
        /// </summary>
        public void Reset()
        {
            m_Stop = false;
            m_ScaleTime = 1;
            m_SpeedScale = 1;
            m_CurAnimationStateInfo = AnimationNameKey.Default;            
            m_UnityArmatureComponent = null;
            m_iLeaveStateID = -1;
            this.ReleaseStateFinishEvent();
        }

        /* 收到停止动作命令 */
        public void Stop(int iState, float progress)
        {
            // The flag stays set until Reset; it only changes how ResumeState behaves.
            m_Stop = true;

            if(iState == -1)
            {
                if(this.m_UnityArmatureComponent != null)
                {
                    m_UnityArmatureComponent.animation.Stop();
                }
            }
            else
            {
                // Any other ID becomes the current state, and the armature jumps to that clip at
                // the given progress and holds there.
                m_CurAnimationStateInfo = AnimationNameKey.Get(iState);
                if(this.m_UnityArmatureComponent)
                    m_UnityArmatureComponent.animation.GotoAndStopByProgress(m_CurAnimationStateInfo.Name, progress);
            }
        }

        public void StopByFrame(int iState, uint frame)
        {
            m_Stop = true;

            if (iState == -1)
            {
                if (this.m_UnityArmatureComponent != null)
                {
                    m_UnityArmatureComponent.animation.Stop();
                }
            }
            else
            {
                // Same as Stop, but positions by frame index instead of progress.
                m_CurAnimationStateInfo = AnimationNameKey.Get(iState);
                if (this.m_UnityArmatureComponent)
                    m_UnityArmatureComponent.animation.GotoAndStopByFrame(m_CurAnimationStateInfo.Name, frame);
            }
        }

        protected UnityArmatureComponent m_UnityArmatureComponent;
        protected dbanimationstate m_CurAnimationStateInfo;
        protected bool m_Stop;

        protected UnityAction<int> m_OnStateFinish;
        /// <summary>
        /// Time.frameCount at the last SetAnimationState made with an armature, compared in the
        /// completion handler.
        /// </summary>
        protected int m_Frame;
    }
}
