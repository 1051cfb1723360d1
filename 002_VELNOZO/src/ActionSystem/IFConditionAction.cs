/*
 * Gates a single child on a boolean shared variable. The value is copied at start and compared
 * with CompareValue, and the child only runs when they match. UseChildTaskResult decides whether
 * the child's status is passed through and what a non-matching branch reports.
 */
namespace ActionSystem
{
    public class IFConditionAction : ParentAction
    {
        public bool IsTrue //保留
		{
	        get { return GetSharedVariable<bool>(0); }
	        set { SetSharedVariable(0, value); }
		}

        public bool CompareValue = false;
        public bool UseChildTaskResult = true;

        private bool mIsTrue;

        public override ActionType typeid
        {
            get { return ActionType.IFCondition; }
        }

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);

            // Stream order: UseChildTaskResult is read before CompareValue, after the base data.
            UseChildTaskResult = data.ReadBool();
            CompareValue = data.ReadBool();
        }

        protected override void OnStart()
        {
            // Copied in OnStart and only the copy is read in OnUpdate, so later changes to the
            // shared value do not switch branches until OnStart runs again.
            mIsTrue = IsTrue;
        }

        protected override ActionStatus OnUpdate()
        {
            if (mIsTrue == CompareValue)
            {
                var status = m_ChildActions[0].DOUpdate();

                if (UseChildTaskResult)
                {
                    return status;
                }
                else if (status == ActionStatus.Running)
                {
                    return ActionStatus.Running;
                }
                else
                {
                    return ActionStatus.Success;
                }
            }
            // No match: with pass-through on the node succeeds, with it off it fails. Example:
            // IsTrue false, CompareValue true and UseChildTaskResult false give Failure without
            // touching the child.
            if (UseChildTaskResult)
            {
                return ActionStatus.Success;
            }
            return ActionStatus.Failure;
        }
    }
}
