/*
 * Tries children in order, one per update, and succeeds on the first child that succeeds; it fails
 * only after every child has failed.
 */
namespace ActionSystem
{
    /// <summary>
    /// 任意一个成功就成功 or
    /// </summary>
    public class SelectorAction : ParentAction
    {
        protected int mCurrentChildActionIndex;

        public override ActionType typeid
        {
            get { return ActionType.Selector; }
        }

        protected override void OnStart()
        {
            mCurrentChildActionIndex = 0;
        }

        protected override ActionStatus OnUpdate()
        {
            var act = m_ChildActions[mCurrentChildActionIndex];
            switch (act.DOUpdate())
            {
                case ActionStatus.Failure:
                    // A failure moves on to the next child but returns Running for this update;
                    // the next child is first updated on the following call. Example: two failing
                    // children take two updates to return Failure.
                    mCurrentChildActionIndex++;
                    if (mCurrentChildActionIndex >= m_ChildActions.Count)
                    {
                        return ActionStatus.Failure;
                    }
                    break;
                case ActionStatus.Success:
                    OnActionEnd(act);
                    return ActionStatus.Success;
            }
            return ActionStatus.Running;
        }
    }
}
