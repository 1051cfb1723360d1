/*
 * Runs children one at a time in order and succeeds only once each has succeeded, failing as soon
 * as any child fails.
 */
namespace ActionSystem
{
    /// <summary>
    /// 顺序执行所有行为，只有所有行为都执行成功，才算成功 and
    /// </summary>
    public class SequenceAction : ParentAction
    {
        protected int mCurrentChildActionIndex;//保留

        public override ActionType typeid
        {
            get { return ActionType.Sequence; }
        }

        protected override void OnStart()
        {
            mCurrentChildActionIndex = 0;
        }

        protected override ActionStatus OnUpdate()
        {
            // An empty child list, or an index already past the end, reports Failure rather than
            // Success.
            if (mCurrentChildActionIndex >= m_ChildActions.Count)
            {
                return ActionStatus.Failure;
            }

            var act = m_ChildActions[mCurrentChildActionIndex];
            switch (act.DOUpdate())
            {
                case ActionStatus.Failure:
                    return ActionStatus.Failure;
                case ActionStatus.Success:
                    OnActionEnd(act);
                    // The next child is not updated in the same tick. Example: with two children,
                    // the first success returns Running and the second child's success returns
                    // Success on a later update.
                    mCurrentChildActionIndex++;
                    break;
            }
            if (m_ChildActions.Count == mCurrentChildActionIndex)
            {
                return ActionStatus.Success;
            }
            return ActionStatus.Running;
        }
    }
}
