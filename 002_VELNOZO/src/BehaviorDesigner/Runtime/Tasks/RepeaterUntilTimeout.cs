/*
 * Decorator that keeps re-running its child until waitTime seconds have passed since OnStart. With
 * endOnFailure set, it also stops after the child returns Failure.
 */
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class RepeaterUntilTimeout : Decorator
    {
        public SharedFloat waitTime = 1f;
        public SharedBool endOnFailure;
        private TaskStatus executionStatus;

        private float startTime;
        private float waitDuration;
        public override void OnStart()
        {
            base.OnStart();
            startTime = Time.time;
            waitDuration = waitTime.Value;
        }
        public override bool CanExecute()
        {
            // With waitTime 1 and a start at 10 s, CanExecute turns false once Time.time passes 11
            // s.
            if (startTime + waitDuration < Time.time)
                return false;
            return (!endOnFailure.Value) || (endOnFailure.Value && executionStatus != TaskStatus.Failure);
        }
        public override void OnChildExecuted(TaskStatus childStatus)
        {
            executionStatus = childStatus;
        }
        public override void OnEnd()
        {
            // Cleared so that a failure from an earlier run does not stop the next one.
            executionStatus = TaskStatus.Inactive;
        }
        public override void OnReset()
        {
            waitTime = 1;
        }
    }
}
