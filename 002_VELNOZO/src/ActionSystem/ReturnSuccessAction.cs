/*
 * Updates its first child each tick and always reports Success, discarding the child's status even
 * while it is running; at least one child must be attached.
 */
namespace ActionSystem
{
    /// <summary>
    /// 成功返回
    /// </summary>
    public class ReturnSuccessAction : ParentAction
    {
        public override ActionType typeid
        {
            get { return ActionType.ReturnSuccess; }
        }

        protected override void OnStart()
        {

        }

        protected override ActionStatus OnUpdate()
        {
            m_ChildActions[0].DOUpdate();
            return ActionStatus.Success;
        }
    }
}
