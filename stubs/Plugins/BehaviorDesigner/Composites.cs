// Stand-in for Behavior Designer's built-in composites and event conditional used to build trees.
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
