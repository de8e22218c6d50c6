// Stand-in for Behavior Designer's BehaviorDesigner.Runtime.Tasks (not the library): the task kinds a tree
// is made of (Action, Conditional, Decorator, Composite with Sequence and Selector), their status and the
// attributes tasks are marked with.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus { Inactive, Failure, Success, Running }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TaskCategoryAttribute : Attribute
    {
        public string Category { get; private set; }
        public TaskCategoryAttribute(string category) { Category = category; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class RequiredFieldAttribute : Attribute { }

    /// <summary>
    /// One node of a tree. The tree calls OnAwake once when it loads, then, each time the task runs,
    /// OnStart, OnUpdate each frame until it no longer answers Running, and OnEnd.
    /// </summary>
    public abstract class Task
    {
        /// <summary>The tree that runs this task.</summary>
        public Behavior Owner { get; internal set; }
        public GameObject gameObject { get { return Owner != null ? Owner.gameObject : null; } }
        public Transform transform { get { return Owner != null ? Owner.transform : null; } }

        internal bool started;

        public virtual void OnAwake() { }
        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }
        public virtual void OnEnd() { }
    }

    public abstract class Action : Task { }

    public abstract class Conditional : Task { }

    /// <summary>
    /// A task with children. While CanExecute answers true, the child CurrentChildIndex names runs and
    /// OnChildExecuted hears how it ended; the task ends with the status of its last child (OverrideStatus
    /// may change it), or Success when no child ran.
    /// </summary>
    public abstract class ParentTask : Task
    {
        [SerializeField]
        protected List<Task> children = new List<Task>();

        internal Task runningChild;
        internal TaskStatus lastChildStatus;
        protected int currentChildIndex;

        public List<Task> Children { get { return children; } }

        public virtual int MaxChildren() { return int.MaxValue; }
        public virtual int CurrentChildIndex() { return currentChildIndex; }
        public virtual bool CanExecute() { return currentChildIndex < children.Count; }
        public virtual void OnChildExecuted(TaskStatus childStatus) { currentChildIndex++; }
        public virtual TaskStatus OverrideStatus(TaskStatus status) { return status; }

        public void AddChild(Task child)
        {
            if (children.Count < MaxChildren()) children.Add(child);
        }

        internal void ResetRun()
        {
            runningChild = null;
            lastChildStatus = TaskStatus.Inactive;
            currentChildIndex = 0;
        }
    }

    /// <summary>One child; by default it runs once.</summary>
    public abstract class Decorator : ParentTask
    {
        public override int MaxChildren() { return 1; }
        public override int CurrentChildIndex() { return 0; }
        public override bool CanExecute() { return lastChildStatus == TaskStatus.Inactive || lastChildStatus == TaskStatus.Running; }
    }

    public abstract class Composite : ParentTask { }

    /// <summary>Runs its children in order until one fails.</summary>
    public class Sequence : Composite
    {
        public override bool CanExecute() { return currentChildIndex < children.Count && lastChildStatus != TaskStatus.Failure; }
    }

    /// <summary>Runs its children in order until one succeeds.</summary>
    public class Selector : Composite
    {
        public override bool CanExecute() { return currentChildIndex < children.Count && lastChildStatus != TaskStatus.Success; }
    }
}
