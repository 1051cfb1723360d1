/*
 * Embeds a separately defined action tree, looked up by name from the ActionGroupPool, as this
 * node's single child and runs it in place. On the first awake the referenced data source builds
 * the child tree once. Every awake then seeds the runner's shared variables with that source's
 * defaults and awakes the children. Update and runner completion are forwarded to that one child.
 */
using Common;

namespace ActionSystem
{
    /// <summary>
    /// 合体行为树
    /// </summary>
    public class BehaviorTreeReferenceAction : ParentAction
    {
        /// <summary>
        /// Set on the first OnAwake and cleared by Recycle and ResetAndRecycle. Because
        /// ParentAction also clears the child list there, a recycled node looks up its source again
        /// and builds a fresh child.
        /// </summary>
        private ActionDataSource m_RefActionDataSource; //实际用的

        public string refActionName = "";
        
        public override ActionType typeid
        {
            get { return ActionType.BehaviorTreeReference; }
        }

        public override void ReadActionData(ActionData data)
        {
            m_SharedVariableIndex = data.sharedVariables;
            m_NonSharedVariables = data.nonSharedVariables;
            // Does not call the base reader. It copies both variable tables itself and then reads
            // the name of the referenced tree.
            refActionName = data.ReadString();
        }

        protected override void OnAwake()
        {
            if (m_RefActionDataSource == null)
            {
                m_RefActionDataSource = Singleton<ActionGroupPool>.Instance().GetActionDataSource(refActionName);

                var action = m_RefActionDataSource.Create();
                m_ChildActions.Add(action);
            }

            var defaultSharedPair = m_RefActionDataSource.mDefaultSharedValues;
            var sharedVariable = m_ActionRunner.m_SharedVariables;
            
            //复制共享变量
            foreach (var item in defaultSharedPair)
            {
                // Existing keys win: a default only fills a name the runner does not already hold,
                // so values already set on the runner are kept.
                if (!sharedVariable.ContainsKey(item.Key))
                {
                    sharedVariable.Add(item.Key, item.Value);
                }
            }
            
            for (int i = 0; i < m_ChildActions.Count; i++)
            {
                //注入子Action带执行者
                m_ChildActions[i].DOAwake(m_ActionRunner, m_IEntity);
            }
        }

        protected override void OnStart()
        {
        }

        protected override ActionStatus OnUpdate()
        {
            // An empty child list counts as immediate success.
            if (m_ChildActions.Count == 0)
            {
                return ActionStatus.Success;
            }

            return m_ChildActions[0].DOUpdate();
        }
        
        protected override void OnActionRunnerComplete()
        {
            if (m_ChildActions.Count == 0)
            {
                 return;
            }
            OnActionComplete(m_ChildActions[0]);
        }

        public override void Recycle()
        {
            m_RefActionDataSource = null;
            base.Recycle();
        }

        public override void ResetAndRecycle()
        {
            m_RefActionDataSource = null;
            base.ResetAndRecycle();
        }
    }
}
