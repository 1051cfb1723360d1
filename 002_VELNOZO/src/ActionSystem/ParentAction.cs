/*
 * Base for composite nodes that own a list of child actions and pass lifecycle calls down to them.
 * Awake injects this node's runner and entity into every child. Reset and both recycle paths
 * recurse into the children before the base class runs. The view builder lists children one indent
 * level deeper, and subclasses decide how OnUpdate drives the children.
 */
using System.Collections.Generic;

namespace ActionSystem
{
    /// <summary>
    /// 子父行为树
    /// </summary>
    public abstract class ParentAction : Action
    {
        /// <summary>
        /// Exposes the live list rather than a copy, so callers that change it change this node's
        /// children.
        /// </summary>
        public List<Action> ChildActions
        {
            get { return m_ChildActions; }
        }

        protected List<Action> m_ChildActions = new List<Action>();

        public override ActionType typeid
        {
            get { return ActionType.eParent; }
        }
        
        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
        }

        protected override void OnAwake()
        {
            // Every child gets the parent's runner and entity, so the whole subtree works against
            // one runner.
            for (int i = 0; i < m_ChildActions.Count; i++)
            {
                //注入子Action带执行者
                m_ChildActions[i].DOAwake(this.m_ActionRunner, m_IEntity);
            }
        }

        /// <summary>
        /// 每帧被调用的更新 虚函数
        /// </summary>
        public override ActionStatus DOUpdate()
        {
            var actionStatus = base.DOUpdate();

            //行为树进行中停止，需要跳出，停行动
            if (m_ActionRunner.IsEnabled == false)
            {
                return ActionStatus.Success;
            }

            return actionStatus;
        }

        protected override void OnEnd()
        {

        }

        protected override void OnActionRunnerComplete()
        {
            for (int i = 0; i < m_ChildActions.Count; i++)
            {
                Action childAct = m_ChildActions[i];
                OnActionComplete(childAct);
            }
        }
        public override void OnReset()
        {
            for (int i = 0; i < m_ChildActions.Count; ++i)
            {
                m_ChildActions[i].OnReset();
            }

            base.OnReset();
        }

        /**
         * 回收组合的所有子节点
         * */
        public override void Recycle()
        {
            // Children are recycled before the list is cleared and before this node's own
            // recycling, so a recycled parent holds no children.
            for (int i = 0; i < m_ChildActions.Count; ++i)
            {
                m_ChildActions[i].Recycle();
            }

            m_ChildActions.Clear();

            base.Recycle();
        }

        /// <summary>
        /// Children are kept in call order. Sequence, Selector and Parallel visit them in that
        /// order, and SwitcherAction selects by that index.
        /// </summary>
        public override void Append(Action action)
        {
            m_ChildActions.Add(action);
        }

        public override void ResetAndRecycle()
        {
            for (int i = 0; i < m_ChildActions.Count; ++i)
            {
                m_ChildActions[i].ResetAndRecycle();
            }

            m_ChildActions.Clear();

            base.ResetAndRecycle();
        }

        public override void GetActionView(List<ActionView> view, int indentLevel)
        {
            base.GetActionView(view, indentLevel);

            for (int i = 0; i < m_ChildActions.Count; ++i)
            {
                // Each child is listed right after its parent at indentLevel + 1, giving a
                // depth-first outline of the subtree.
                m_ChildActions[i].GetActionView(view, indentLevel + 1);
            }
        }
    }
}
