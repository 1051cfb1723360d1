// Stand-in for Behavior Designer's task classes: Task, Action, Conditional, ParentTask, Composite, Decorator.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Inactive,
        Failure,
        Success,
        Running
    }

    /// <summary> A node of a behaviour tree; its owner calls OnStart, OnUpdate until not Running, then OnEnd. </summary>
    public abstract partial class Task
    {
        public Behavior Owner { get; internal set; }

        internal bool running;
        internal int completedTick = -1;

        protected GameObject gameObject
        {
            get { return Owner != null ? Owner.gameObject : null; }
        }

        protected Transform transform
        {
            get { return Owner != null ? Owner.transform : null; }
        }

        public virtual void OnAwake() { }
        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }
        public virtual void OnEnd() { }
        public virtual void OnReset() { }
        public virtual void OnBehaviorComplete() { }
        public virtual void OnDrawGizmos() { }

        /// <summary> The given object, or the object of the tree running this task when it is null. </summary>
        protected GameObject GetDefaultGameObject(GameObject go)
        {
            return go == null ? gameObject : go;
        }

        /// <summary> One step of the task within the current frame of its tree. </summary>
        internal virtual TaskStatus Execute(Behavior tree)
        {
            return OnUpdate();
        }

        /// <summary> This task and every task below it, parents first. </summary>
        internal virtual void Collect(List<Task> tasks)
        {
            tasks.Add(this);
        }

        /// <summary> A copy of this task (and the tasks below it) with its own shared variables. </summary>
        internal virtual Task Clone(Dictionary<SharedVariable, SharedVariable> copies)
        {
            var copy = (Task)MemberwiseClone();
            copy.Owner = null;
            copy.running = false;
            copy.completedTick = -1;
            copy.MapVariables(v => v == null ? null : copies.TryGetValue(v, out var c) ? c : (copies[v] = v.Clone()));
            return copy;
        }

        /// <summary> Replaces the value of each shared-variable field by what map returns for it. </summary>
        internal void MapVariables(Func<SharedVariable, SharedVariable> map, Func<Type, SharedVariable> create = null)
        {
            for (Type type = GetType(); type != null && type != typeof(Task); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(SharedVariable).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    var variable = (SharedVariable)field.GetValue(this);
                    if (variable == null && create != null && !field.FieldType.IsAbstract)
                    {
                        variable = create(field.FieldType);
                    }
                    variable = map(variable);
                    if (variable == null || field.FieldType.IsInstanceOfType(variable))
                    {
                        field.SetValue(this, variable);
                    }
                }
            }
        }
    }

    public abstract partial class Action : Task
    {
    }

    public abstract partial class Conditional : Task
    {
    }

    /// <summary>
    /// A task with children. The tree runs one child at a time: while CanExecute() holds it runs the
    /// child at CurrentChildIndex() to its end and reports the result through OnChildExecuted; a child
    /// that already ended in this frame waits for the next frame.
    /// </summary>
    public abstract partial class ParentTask : Task
    {
        public List<Task> Children = new List<Task>();

        /// <summary> Children run to their end since this task started. </summary>
        private int executedChildren;
        private TaskStatus lastChildStatus;

        public virtual bool CanExecute()
        {
            return executedChildren < Children.Count;
        }

        public virtual int CurrentChildIndex()
        {
            return executedChildren % Math.Max(1, Children.Count);
        }

        public virtual void OnChildExecuted(TaskStatus childStatus) { }

        /// <summary> The status of this task once it cannot run a child any more. </summary>
        public virtual TaskStatus OverrideStatus(TaskStatus status)
        {
            return status == TaskStatus.Inactive ? TaskStatus.Success : status;
        }

        public void AddChild(Task child)
        {
            Children.Add(child);
        }

        internal void Restart()
        {
            executedChildren = 0;
            lastChildStatus = TaskStatus.Inactive;
        }

        internal override TaskStatus Execute(Behavior tree)
        {
            while (Children.Count > 0 && CanExecute())
            {
                Task child = Children[CurrentChildIndex()];
                if (!child.running && child.completedTick == tree.TickCount)
                {
                    return TaskStatus.Running;
                }
                TaskStatus status = tree.Run(child);
                if (status == TaskStatus.Running)
                {
                    return TaskStatus.Running;
                }
                executedChildren++;
                lastChildStatus = status;
                OnChildExecuted(status);
            }
            return OverrideStatus(lastChildStatus);
        }

        internal override void Collect(List<Task> tasks)
        {
            tasks.Add(this);
            foreach (Task child in Children)
            {
                child.Collect(tasks);
            }
        }

        internal override Task Clone(Dictionary<SharedVariable, SharedVariable> copies)
        {
            var copy = (ParentTask)base.Clone(copies);
            copy.Children = new List<Task>();
            foreach (Task child in Children)
            {
                copy.Children.Add(child.Clone(copies));
            }
            return copy;
        }
    }

    public abstract partial class Composite : ParentTask
    {
    }

    /// <summary> A parent of one child; by default it runs the child once and returns its status. </summary>
    public abstract partial class Decorator : ParentTask
    {
    }
}
