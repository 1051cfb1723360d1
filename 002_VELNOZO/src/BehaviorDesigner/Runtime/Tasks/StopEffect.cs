/*
 * Stops the effect whose handle is in EffectHandle, optionally halting its EffectMoveBase and
 * putting it to sleep. This happens when the task starts and again, with RemoveWhenComplete set,
 * when the behavior completes.
 */
using System;
using EffectSystem;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class StopEffect : Action
    {
        public SharedInt EffectHandle;
        public bool StopEffectMovement;
        public bool RemoveWhenComplete = true;
        public bool DestroyEffect = true;
        public override void OnStart()
        {
            StopRunningEffect();
        }

        void StopRunningEffect()
        {
            int easeId = EffectHandle.Value;
            // Handle 0 means no effect, so a second call after the handle was cleared does
            // nothing.
            if (easeId == 0)
                return;
            EffectObjectBase rrt = null;
            if (EffectSystemLocator.effectManager.FindEffect(easeId, out rrt))
            {
                if (StopEffectMovement)
                    rrt.GetComponent<EffectMoveBase>().Stop();
                if (DestroyEffect)
                {
                    rrt.RequestSleep(true);
                }
            }
            // Cleared even when the effect was not found, so the same handle is never used twice.
            EffectHandle.Value = 0;
        }

        public override void OnBehaviorComplete()
        {
            if (RemoveWhenComplete)
                StopRunningEffect();

            base.OnBehaviorComplete();
        }

        public override void OnReset()
        {
            EffectHandle.Value = 0;
        }
    }
}
