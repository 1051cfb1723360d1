/*
 * Starts an animation on the IEntity of InputGameObject, or of this task's GameObject when none is
 * given, and can wait for it to finish. OnStart calls RunAnimator only for an AnimationID of zero
 * or more. OnUpdate fails when no IEntity was found; with WaitAnimationUtilEnd set, it stays
 * Running while the entity's current animation ID is above ActionDefine.AnimatorIDLE.
 */
using EntitySystem;
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class RunAnimator : Action
    {
        public SharedInt AnimationID;
        public SharedGameObject InputGameObject;
        public bool WaitAnimationUtilEnd;
        public bool LeaveToIdle;
        public bool isForceUpdateAnimator;

        protected bool failed;
        protected IEntity _mActor;
        public override void OnStart()
        {
            _mActor = GetDefaultGameObject(InputGameObject.Value).GetComponent<IEntity>();
            if (_mActor == null)
            {
                failed = true;
                return;
            }
            if (AnimationID.Value >= 0)
            {
                _mActor.RunAnimator(AnimationID.Value);
            }
            else
            {
                failed = true;
            }
        }
        public override TaskStatus OnUpdate()
        {
            if (_mActor == null)
            {
                return TaskStatus.Failure;
            }
            if (WaitAnimationUtilEnd)
            {
                if (_mActor.CurrentAnimationID > ActionSystem.ActionDefine.AnimatorIDLE)
                {
                    return TaskStatus.Running;
                }
            }
            return TaskStatus.Success;
        }
    }
}
