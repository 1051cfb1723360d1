/*
 * Activates or deactivates the GameObject in shared variable 0 according to the bool in shared
 * variable 1, succeeding in a single update.
 */
using UnityEngine;

namespace ActionSystem
{
    public class SetActiveAction : Action
    {
        protected GameObject targetGameObject
        {
            get { return GetSharedVariable<GameObject>(0); }
            set { SetSharedVariable(0, value); }
        }

        protected bool active
        {
            get { return GetSharedVariable<bool>(1); }
            set { SetSharedVariable(1, value); }
        }
        
        public override ActionType typeid
        {
            get { return ActionType.SetActive; }
        }

        protected override void OnActionRunnerComplete()
        {
        }

        protected override void OnEnd()
        {
        }

        protected override void OnStart()
        {

        }

        protected override ActionStatus OnUpdate()
        {
            // The change takes effect immediately and Success is returned in the same update, so a
            // following sibling already sees the new active state.
            targetGameObject.SetActive(active);
            return ActionStatus.Success;
        }
    }
}
