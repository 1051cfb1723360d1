/*
 * Starts a second behaviour tree on the entity's runtime action runner and reports that runner's
 * progress as this node's status. OnStart fetches runner 0 from the entity and configures it
 * through ActionSystemConfig.SetupCommon with the tree index in shared variable 0. It then enables
 * the runner, and OnUpdate mirrors its CurrentTaskStatus.
 */
using Common;

namespace ActionSystem
{
    public class MakeRuntimeActionManagerAction : Action
    {
        private ActionRunner _actionMgr;
        /// <summary>
        /// Set by OnStart to Failure if setup was rejected, or to Running once the runner is
        /// enabled.
        /// </summary>
        private ActionStatus _actionStatus;

        /// <summary>
        /// 行为树序号
        /// </summary>
        public int BehaviorID
        {
	        get { return GetSharedVariable<int>(0); }
	        set { SetSharedVariable(0, value); }
        }

        public override ActionType typeid
        {
            get { return ActionType.eMakeRuntimeActionManager; }
        }

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
        }

        protected override void OnAwake()
        {

        }

        protected override void OnStart()
        {
            _actionMgr = m_IEntity.GetRuntimeActionRunner(0);

            if(Singleton<ActionSystemConfig>.Instance().SetupCommon(_actionMgr, BehaviorID) == false)
            {
                // Setup rejected: the runner is not enabled and every later update returns
                // Failure.
                _actionStatus = ActionStatus.Failure;
                return;
            }
            
            _actionMgr.Enable();
            _actionStatus = ActionStatus.Running;
        }

        protected override ActionStatus OnUpdate()
        {
            if(_actionStatus == ActionStatus.Running)
            {
                // While running, the inner runner's current status is passed straight through, so
                // this node ends when the inner tree does.
                return _actionMgr.CurrentTaskStatus;
            }
            
            return _actionStatus;
        }

        protected override void OnActionRunnerComplete()
        {

        }

        protected override void OnEnd()
        {

        }
    }
}
