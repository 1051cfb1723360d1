/*
 * Waits for the duration in variable slot 0, or for a random duration between randomWaitMin and
 * randomWaitMax when randomWait is set. Time is measured with Time.time from the moment the action
 * starts.
 */
using UnityEngine;

namespace ActionSystem
{
    public class WaitAction : Action
    {
        public float waitTime
        {
            get { return GetSharedVariable<float>(0); }
            set { SetSharedVariable(0, value); }
        }
        public bool randomWait;
        public float randomWaitMin;
        public float randomWaitMax;

        private float waitDuration;
        private float startTime;

        public override ActionType typeid =>  ActionType.Wait;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            randomWait = data.ReadBool();
            randomWaitMin = data.ReadFloat();
            randomWaitMax = data.ReadFloat();
        }

        protected override void OnStart()
        {
            startTime = Time.time;
            if (randomWait)
            {
                waitDuration = Random.Range(randomWaitMin, randomWaitMax);
            }
            else
            {
                waitDuration = waitTime;
            }
        }

        protected override ActionStatus OnUpdate()
        {
            // The strict comparison means success comes on the first tick after the deadline: a 2
            // s wait started at time 10 finishes on the first tick where Time.time exceeds 12. A
            // zero wait therefore still runs for one tick, because OnStart and OnUpdate see the
            // same Time.time.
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
