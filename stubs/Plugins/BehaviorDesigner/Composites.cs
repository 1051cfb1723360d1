// Stand-in for Behavior Designer's built-in composites, decorator and event conditional used to build trees.
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary> Runs its children in order; fails at the first child that fails, succeeds when all succeed. </summary>
    public partial class Sequence : Composite
    {
        private TaskStatus executionStatus;

        public override void OnStart()
        {
            executionStatus = TaskStatus.Inactive;
        }

        public override bool CanExecute()
        {
            return base.CanExecute() && executionStatus != TaskStatus.Failure;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            executionStatus = childStatus;
        }
    }

    /// <summary> Runs its children in order; succeeds at the first child that succeeds, fails when all fail. </summary>
    public partial class Selector : Composite
    {
        private TaskStatus executionStatus;

        public override void OnStart()
        {
            executionStatus = TaskStatus.Inactive;
        }

        public override bool CanExecute()
        {
            return base.CanExecute() && executionStatus != TaskStatus.Success;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            executionStatus = childStatus;
        }

        public override TaskStatus OverrideStatus(TaskStatus status)
        {
            return status == TaskStatus.Success ? TaskStatus.Success : TaskStatus.Failure;
        }
    }

    /// <summary> Runs all its children in the same frames; fails as soon as one fails (stopping the others), succeeds when all succeed. </summary>
    public partial class Parallel : Composite
    {
        private TaskStatus[] childStatus;

        public override void OnStart()
        {
            childStatus = new TaskStatus[Children.Count];
        }

        internal override TaskStatus Execute(Behavior tree)
        {
            bool running = false;
            for (int i = 0; i < Children.Count; i++)
            {
                if (childStatus[i] == TaskStatus.Success)
                {
                    continue;
                }
                childStatus[i] = tree.Run(Children[i]);
                if (childStatus[i] == TaskStatus.Failure)
                {
                    foreach (Task child in Children)
                    {
                        tree.Abort(child);
                    }
                    return TaskStatus.Failure;
                }
                running |= childStatus[i] == TaskStatus.Running;
            }
            return running ? TaskStatus.Running : TaskStatus.Success;
        }
    }

    /// <summary> Succeeds once the tree has been sent the named event since the last check; keeps its arguments. </summary>
    public partial class HasReceivedEvent : Conditional
    {
        public SharedString eventName = "";
        public SharedVariable storedValue1;
        public SharedVariable storedValue2;

        private bool eventReceived;

        public override void OnAwake()
        {
            Owner.RegisterEvent(eventName.Value, ReceivedEvent);
        }

        public override TaskStatus OnUpdate()
        {
            if (!eventReceived)
            {
                return TaskStatus.Failure;
            }
            eventReceived = false;
            return TaskStatus.Success;
        }

        private void ReceivedEvent(object[] args)
        {
            eventReceived = true;
            if (args.Length > 0 && storedValue1 != null)
            {
                storedValue1.SetValue(args[0]);
            }
            if (args.Length > 1 && storedValue2 != null)
            {
                storedValue2.SetValue(args[1]);
            }
        }
    }
}
