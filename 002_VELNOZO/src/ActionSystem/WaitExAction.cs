/*
 * Waits for the duration in variable slot 0, shortened by a millisecond offset in slot 1, timed
 * with Time.time from the moment the action starts.
 */
using UnityEngine;

namespace ActionSystem
{
    public class WaitExAction : Action
    {
        public float waitTime
        {
            get { return GetSharedVariable<float>(0); }
            set { SetSharedVariable(0, value); }
        }
        public int waitOffSet
        {
            get { return GetSharedVariable<int>(1); }
            set { SetSharedVariable(1, value); }
        }

        private float waitDuration;
        private float startTime;
        public override ActionType typeid =>  ActionType.WaitEx;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
        }

        protected override void OnStart()
        {
            startTime = Time.time;
            // Example: waitTime 1.5 and offset 200 give 1.3 s. An offset of 2000 would give -0.5,
            // which is clamped to 0, so the action finishes on the tick after it starts.
            waitDuration = waitTime - waitOffSet * 0.001f; //偏移修正，单位ms
            if (waitDuration < 0)
            {
                waitDuration = 0;
            }
        }

        protected override ActionStatus OnUpdate()
        {
            if (startTime + waitDuration < Time.time)
                return ActionStatus.Success;
            return ActionStatus.Running;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
        }
    }
}
