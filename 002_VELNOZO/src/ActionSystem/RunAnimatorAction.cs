/*
 * Asks the entity to play the animation whose id is in variable slot 0, and can wait for it to
 * finish. OnStart triggers the animation only for non-negative ids and flags a failure when no
 * entity is bound. OnUpdate then reports Failure in that case, and otherwise Success at once
 * unless WaitAnimationUtilEnd is set.
 */
using ConfigData;
using System;
using EntitySystem;

namespace ActionSystem
{
    public class RunAnimatorAction : Action
    {
        /// <summary>
        /// Animation id
        /// </summary>
        public int AnimationID
        {
            get { return GetSharedVariable<int>(0); }
            set { SetSharedVariable(0, value); }
        }
        /// <summary>
        /// wait oen animation finish;
        /// </summary>
        public bool WaitAnimationUtilEnd;
        /// <summary>
        /// change to idle after stoping
        /// </summary>
        public bool LeaveToIdle;

        private bool m_Failed = false;

        public override ActionType typeid =>  ActionType.RunAnimator;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            WaitAnimationUtilEnd = data.ReadBool();
            LeaveToIdle = data.ReadBool();
        }

        protected override void OnAwake()
        {
        }

        protected override void OnStart()
        {
            int idx = AnimationID;
            // The flag is cleared on every start so a failure from an earlier run does not carry
            // over.
            m_Failed = false;
            if (m_IEntity == null)
            {
                m_Failed = true;
                return;
            }
            if (idx >= 0)
            {
                m_IEntity.RunAnimator(AnimationID, 1.0f, null);
            }
        }

        protected override ActionStatus OnUpdate()
        {
            if (m_Failed)
                return ActionStatus.Failure;

            if (WaitAnimationUtilEnd)
            {
                // Waiting ends as soon as the entity's current animation id drops to AnimatorIDLE
                // (0) or below, not when this particular animation ends.
                if (m_IEntity.CurrentAnimationID > ActionDefine.AnimatorIDLE)
                    return ActionStatus.Running;
            }
            return ActionStatus.Success;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
        }
    }
}
