/*
 * Enables a Behavior Designer tree on the GameObject in variable slot 0 and can wait until that
 * tree ends. Slot 1 gives the tree group to prefer, and slot 2 says whether to wait. OnStart
 * selects and enables the tree and, when waiting, subscribes BehaviorEnded to its end event;
 * OnUpdate reports Running until that callback fires. OnEnd and OnActionRunnerComplete each remove
 * the subscription, and m_HasBehaviorRegistered tracks whether it is still attached.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace ActionSystem
{
    public class StartBehaviorTreeAction : Action
    {
        protected GameObject behaviorGameObject
        {
            get { return GetSharedVariable<GameObject>(0); }
            set { SetSharedVariable(0, value); }
        }
        protected int group
        {
            get { return GetSharedVariable<int>(1); }
            set { SetSharedVariable(1, value); }
        }
        protected bool waitForCompletion
        {
            get { return GetSharedVariable<bool>(2); }
            set { SetSharedVariable(2, value); }
        }
        protected bool synchronizeVariables
        {
            get { return GetSharedVariable<bool>(3); }
            set { SetSharedVariable(3, value); }
        }
        private bool behaviorComplete;
        private Behavior behavior = null;
        private bool m_HasBehaviorRegistered = false;

        public override ActionType typeid =>  ActionType.StartBehaviorTree;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
        }

        protected override void OnStart()
        {
            if (behaviorGameObject == null)
            {
                return;
            }
            // A lone Behavior is used as is. Among several, the first whose Group equals slot 1
            // wins, and if none match, the first component is used. With no components, behavior
            // stays null and OnUpdate reports Failure.
            Behavior[] behaviors = behaviorGameObject.GetComponents<Behavior>();
            if (behaviors.Length == 1)
            {
                behavior = behaviors[0];
            }
            else if (behaviors.Length > 1)
            {
                for (int i = 0; i < behaviors.Length; ++i)
                {
                    if (behaviors[i].Group == group)
                    {
                        behavior = behaviors[i];
                        break;
                    }
                }
                // No matching BehaviorTree has been found
                if (behavior == null)
                    behavior = behaviors[0];
            }

            if (behavior != null)
            {
                behavior.EnableBehavior();
                if (waitForCompletion)
                {
                    behaviorComplete = false;
                    m_HasBehaviorRegistered = true;
                    // Subscribed only while waiting; the handler just sets behaviorComplete, which
                    // OnUpdate polls on later ticks.
                    behavior.OnBehaviorEnd += BehaviorEnded;
                }
            }
        }

        protected override ActionStatus OnUpdate()
        {
            if (behavior == null)
            {
                return ActionStatus.Failure;
            }
            if (waitForCompletion && !behaviorComplete)
            {
                return ActionStatus.Running;
            }

            return ActionStatus.Success;
        }

        private void BehaviorEnded(Behavior behavior)
        {
            behaviorComplete = true;
        }

        protected override void OnEnd()
        {
            if (waitForCompletion && behavior)
            {
                // Clearing the flag here keeps OnActionRunnerComplete from removing the handler a
                // second time.
                m_HasBehaviorRegistered = false;
                behavior.OnBehaviorEnd -= BehaviorEnded;
            }
        }

        protected override void OnActionRunnerComplete()
        {
            if (m_HasBehaviorRegistered && behavior)
            {
                behavior.OnBehaviorEnd -= BehaviorEnded;
            }
            behaviorComplete = false;
            behavior = null;
            // Writes null into slot 0 as well, which also clears the runner's shared variable when
            // that slot is mapped to one.
            behaviorGameObject = null;
            m_HasBehaviorRegistered = false;
        }
    }
}
