/*
 * Succeeds once a number of milliseconds, read from shared variable 0 at start, has passed in
 * Unity's scaled game time.
 */
using System;
using UnityEngine;

namespace ActionSystem
{
    /// <summary>
    /// 等待几毫秒
    /// </summary>
    public class WaitMsAction : Action
    {
        public int waitTime
        {
            get { return GetSharedVariable<int>(0); }
            set { SetSharedVariable(0,value); }
        }

        /// <summary>
        /// Wait length in seconds, converted once in OnStart, so changes to waitTime after start do
        /// not affect a wait already running.
        /// </summary>
        private float waitDuration;
        private float startTime;

        public override ActionType typeid
        {
            get { return ActionType.WaitMs; }
        }

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
        }

        protected override void OnStart()
        {
            startTime = Time.time;
            // Milliseconds to seconds, so 1500 becomes 1.5. Negative values are clamped to zero.
            waitDuration = waitTime * 0.001f;
            if (waitDuration < 0)
            {
                waitDuration = 0;
            }
        }

        protected override ActionStatus OnUpdate()
        {
            // The comparison is strict. Time.time does not change within a frame, so an update in
            // the same frame as OnStart returns Running even with a zero wait.
            if (startTime + waitDuration < Time.time)
            {
                return ActionStatus.Success;
            }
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
