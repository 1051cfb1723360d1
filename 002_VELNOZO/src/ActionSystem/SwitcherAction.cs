/*
 * Runs the one child whose index is held in shared variable 0 and reports that child's status,
 * mapping anything other than Success or Failure to Running.
 */
using Common;
using UnityEngine;

namespace ActionSystem
{
    public class SwitcherAction : ParentAction
    {
        protected int mCurrentChildActionIndex //保留
		{
	        // Read on every update rather than fixed at start, so changing shared variable 0
	        // switches which child is ticked on the next update.
	        get { return GetSharedVariable<int>(0); }
	        set { SetSharedVariable(0, value); }
		}

        public override ActionType typeid
        {
            get { return ActionType.Switcher; }
        }

        protected override void OnStart()
        {
        }

        protected override ActionStatus OnUpdate()
        {
            var act = m_ChildActions[mCurrentChildActionIndex];
            switch (act.DOUpdate())
            {
                case ActionStatus.Failure:
                    return ActionStatus.Failure;
                case ActionStatus.Success:
                    return ActionStatus.Success;
                default:
                    return ActionStatus.Running;
            }
        }
    }
}
