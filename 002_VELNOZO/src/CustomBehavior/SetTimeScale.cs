/*
 * A Behavior Designer task that sets Unity's global Time.timeScale from a shared float and
 * succeeds on the same update. It can apply the value again when the whole behavior completes.
 * Resetting the task zeroes the shared value.
 */
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace CustomBehavior
{
    public class SetTimeScale : Action
    {
        public SharedFloat timeScale;
        public bool isSetValueOnComplete;

        public override TaskStatus OnUpdate()
        {
            Time.timeScale = timeScale.Value;
            return TaskStatus.Success;
        }

        public override void OnReset()
        {
            timeScale.Value = 0.0f;
        }

        public override void OnBehaviorComplete()
        {
            if (isSetValueOnComplete)
                Time.timeScale = timeScale.Value;
        }
    }
}
