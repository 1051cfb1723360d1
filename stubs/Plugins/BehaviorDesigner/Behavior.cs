// Stand-in for Behavior Designer's Behavior and BehaviorTree components: a tree of tasks, kept as serialized
// data (mBehaviorSource, so a prefab gives it and Instantiate copies it), run on the frame loop.
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    /// <summary>
    /// Runs its tree once a frame (in Update) from EnableBehavior until the root task ends: each task
    /// gets OnAwake once, then OnStart, OnUpdate until it is no longer Running, and OnEnd.
    /// </summary>
    public abstract partial class Behavior : MonoBehaviour
    {
        public delegate void BehaviorHandler(Behavior behavior);

        public event BehaviorHandler OnBehaviorStart;
        public event BehaviorHandler OnBehaviorRestart;
        public event BehaviorHandler OnBehaviorEnd;

        public string BehaviorName = "Behavior";
        public int Group;
        public bool StartWhenEnabled = true;
        public bool RestartWhenComplete;

        [SerializeField] private BehaviorSource mBehaviorSource = new BehaviorSource();
        private ExternalBehavior externalBehavior;
        private List<Task> tasks;
        private bool awoken;
        private bool paused;
        private readonly Dictionary<string, List<System.Action<object[]>>> events = new Dictionary<string, List<System.Action<object[]>>>();

        public TaskStatus ExecutionStatus { get; private set; }

        /// <summary> Frames this tree has run; a task ended in a frame is not started again in it. </summary>
        internal int TickCount { get; private set; }

        public Task RootTask
        {
            get { return mBehaviorSource.RootTask; }
            set
            {
                StopForChange();
                mBehaviorSource.RootTask = value;
                tasks = null;
            }
        }

        /// <summary> Setting it gives this tree its own copy of the external tree's tasks and variables. </summary>
        public ExternalBehavior ExternalBehavior
        {
            get { return externalBehavior; }
            set
            {
                bool wasRunning = StopForChange();
                externalBehavior = value;
                mBehaviorSource = value != null ? value.Source.Copy() : new BehaviorSource();
                tasks = null;
                if (wasRunning)
                {
                    EnableBehavior();
                }
            }
        }

        public SharedVariable GetVariable(string name)
        {
            return mBehaviorSource.GetVariable(name);
        }

        public void SetVariableValue(string name, object value)
        {
            mBehaviorSource.SetVariableValue(name, value);
        }

        /// <summary> Starts the tree, or resumes it when it was paused. </summary>
        public void EnableBehavior()
        {
            if (paused)
            {
                paused = false;
                return;
            }
            if (mBehaviorSource.RootTask == null || ExecutionStatus == TaskStatus.Running)
            {
                return;
            }
            if (tasks == null)
            {
                events.Clear();
                tasks = mBehaviorSource.Load(this);
                awoken = false;
            }
            if (!awoken)
            {
                awoken = true;
                foreach (Task task in tasks)
                {
                    task.OnAwake();
                }
            }
            ExecutionStatus = TaskStatus.Running;
            if (OnBehaviorStart != null)
            {
                OnBehaviorStart(this);
            }
        }

        /// <summary> Pauses the tree where it is, or stops it (its running tasks end) and reports its end. </summary>
        public void DisableBehavior(bool pause = false)
        {
            if (ExecutionStatus != TaskStatus.Running)
            {
                return;
            }
            if (pause)
            {
                paused = true;
                return;
            }
            paused = false;
            Abort(mBehaviorSource.RootTask);
            Complete(TaskStatus.Inactive);
        }

        public void SendEvent(string name)
        {
            Raise(name);
        }

        public void SendEvent<T>(string name, T arg1)
        {
            Raise(name, arg1);
        }

        public void SendEvent<T, U>(string name, T arg1, U arg2)
        {
            Raise(name, arg1, arg2);
        }

        internal void RegisterEvent(string name, System.Action<object[]> handler)
        {
            List<System.Action<object[]>> handlers;
            if (!events.TryGetValue(name, out handlers))
            {
                handlers = new List<System.Action<object[]>>();
                events.Add(name, handlers);
            }
            handlers.Add(handler);
        }

        private void Raise(string name, params object[] args)
        {
            List<System.Action<object[]>> handlers;
            if (name != null && events.TryGetValue(name, out handlers))
            {
                foreach (var handler in handlers.ToArray())
                {
                    handler(args);
                }
            }
        }

        protected virtual void Start()
        {
            if (StartWhenEnabled)
            {
                EnableBehavior();
            }
        }

        protected virtual void Update()
        {
            if (ExecutionStatus != TaskStatus.Running || paused)
            {
                return;
            }
            TickCount++;
            TaskStatus status = Run(mBehaviorSource.RootTask);
            if (status == TaskStatus.Running)
            {
                return;
            }
            if (RestartWhenComplete)
            {
                if (OnBehaviorRestart != null)
                {
                    OnBehaviorRestart(this);
                }
                return;
            }
            Complete(status);
        }

        protected virtual void OnDestroy()
        {
            DisableBehavior();
        }

        /// <summary> Runs one task for this frame: OnStart when it begins, then its update, OnEnd when it ends. </summary>
        internal TaskStatus Run(Task task)
        {
            if (!task.running)
            {
                task.running = true;
                var parent = task as ParentTask;
                if (parent != null)
                {
                    parent.Restart();
                }
                task.OnStart();
            }
            TaskStatus status = task.Execute(this);
            if (status != TaskStatus.Running)
            {
                task.running = false;
                task.completedTick = TickCount;
                task.OnEnd();
            }
            return status;
        }

        /// <summary> Ends a running task and the running tasks below it, deepest first. </summary>
        internal void Abort(Task task)
        {
            if (task == null || !task.running)
            {
                return;
            }
            var parent = task as ParentTask;
            if (parent != null)
            {
                foreach (Task child in parent.Children)
                {
                    Abort(child);
                }
            }
            task.running = false;
            task.OnEnd();
        }

        private void Complete(TaskStatus status)
        {
            ExecutionStatus = status;
            foreach (Task task in tasks)
            {
                task.OnBehaviorComplete();
            }
            if (OnBehaviorEnd != null)
            {
                OnBehaviorEnd(this);
            }
        }

        /// <summary> Stops a running tree before its tasks are replaced; true when it was running. </summary>
        private bool StopForChange()
        {
            bool wasRunning = ExecutionStatus == TaskStatus.Running;
            DisableBehavior();
            return wasRunning;
        }
    }

    public partial class BehaviorTree : Behavior
    {
    }
}
