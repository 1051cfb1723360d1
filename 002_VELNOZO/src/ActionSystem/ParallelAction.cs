/*
 * Runs all children side by side on each update and combines their results. Any failure fails the
 * node, and success of all children makes it succeed; otherwise it keeps running. Per-child status
 * is kept in a pooled list that is created or cleared on awake and handed back to ListPool on
 * reset.
 */
using System.Collections.Generic;
using Common;
using Pools;

namespace ActionSystem
{
    /// <summary>
    /// 并行
    /// </summary>
    public class ParallelAction : ParentAction
    {
        /// <summary>
        /// Indexed like m_ChildActions and filled with Inactive in OnAwake, so children must be
        /// attached before awake. Each entry holds the last status that child returned.
        /// </summary>
        protected List<ActionStatus> ChildrenTaskStatus;
        
        public override ActionType typeid
        {
            get { return ActionType.Parallel; }
        }

        protected override void OnAwake()
        {
            base.OnAwake();
            // Reuses the pooled list across awakes and only takes a new one after OnReset has
            // returned it to the pool.
            if(ChildrenTaskStatus == null)
            {
                ChildrenTaskStatus = Pools.ListPool<ActionStatus>.Get();
            }
            else
            {
                ChildrenTaskStatus.Clear();
            }
            
            for (int i = 0; i < m_ChildActions.Count; i++)
            {
                ChildrenTaskStatus.Add(ActionStatus.Inactive);
            }
        }

        protected override void OnStart()
        {

        }

        protected override ActionStatus OnUpdate()
        {
            int successCount = 0;
            bool retFalse = false;
            for (int i = 0; i < m_ChildActions.Count; i++)
            {
                // A child that already succeeded is counted but not updated again, so finished
                // children are not rerun on later updates.
                if (ChildrenTaskStatus[i] == ActionStatus.Success)
                {
                    successCount++;
                    continue;
                }
                else
                {
                    Action ca = m_ChildActions[i];
                    ActionStatus cs = ca.DOUpdate();
                    ChildrenTaskStatus[i] = cs;
                    if (cs == ActionStatus.Success)
                    {
                        successCount++;
                        OnActionEnd(ca);
                        continue;
                    }
                    if (cs == ActionStatus.Failure)
                    {
                        // Failure is only noted and the loop continues, so the remaining children
                        // still get this update before Failure is returned.
                        retFalse = true;
                    }
                }
            }
            if (retFalse) return ActionStatus.Failure;

            // Example: three children at Success, Running and Success give successCount 2, so the
            // node reports Running.
            if (m_ChildActions.Count == successCount)
            {
                // 所有成功才算成功
                return ActionStatus.Success;
            }

            return ActionStatus.Running;
        }

        public override void OnReset()
        {
            if(ChildrenTaskStatus != null)
            {
                ListPool<ActionStatus>.Recycle(ChildrenTaskStatus);
                ChildrenTaskStatus = null;
            }
            base.OnReset();
        }
    }
}
