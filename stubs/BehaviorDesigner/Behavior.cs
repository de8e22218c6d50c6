// Stand-in for Behavior Designer's Behavior / BehaviorTree / ExternalBehavior (not the library): a tree
// component that runs the tasks it holds. It holds its own tasks (BehaviorSource) or loads a copy of an
// external behavior's; EnableBehavior starts it, and each frame the host steps (Update) while it runs, the
// tasks get OnStart/OnUpdate/OnEnd until the root succeeds or fails; then OnBehaviorEnd is raised and the
// tree stops, or starts again with RestartWhenComplete. A tree without tasks ends in the first frame it runs.
using System.Collections.Generic;
using System.Reflection;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    /// <summary>The tasks and variables of a tree.</summary>
    [System.Serializable]
    public class BehaviorSource
    {
        public Task RootTask;
        public List<SharedVariable> Variables = new List<SharedVariable>();

        public SharedVariable GetVariable(string name)
        {
            if (Variables == null || name == null) return null;
            return Variables.Find(v => v != null && v.Name == name);
        }

        public void SetVariable(string name, SharedVariable variable)
        {
            if (Variables == null) Variables = new List<SharedVariable>();
            Variables.RemoveAll(v => v != null && v.Name == name);
            variable.Name = name;
            Variables.Add(variable);
        }
    }

    public delegate void BehaviorHandler(Behavior behavior);

    public abstract class Behavior : MonoBehaviour
    {
        [SerializeField] private bool startWhenEnabled = true;
        [SerializeField] private bool pauseWhenDisabled;
        [SerializeField] private bool restartWhenComplete;
        [SerializeField] private bool resetValuesOnRestart;
        [SerializeField] private bool logTaskChanges;
        [SerializeField] private ExternalBehavior externalBehavior;
        [SerializeField] private BehaviorSource mBehaviorSource = new BehaviorSource();

        private BehaviorSource running;
        private bool loaded;
        private bool executing;
        private bool paused;
        private bool started;

        public event BehaviorHandler OnBehaviorEnd;

        public bool StartWhenEnabled { get { return startWhenEnabled; } set { startWhenEnabled = value; } }
        public bool PauseWhenDisabled { get { return pauseWhenDisabled; } set { pauseWhenDisabled = value; } }
        public bool RestartWhenComplete { get { return restartWhenComplete; } set { restartWhenComplete = value; } }
        public bool ResetValuesOnRestart { get { return resetValuesOnRestart; } set { resetValuesOnRestart = value; } }
        public bool LogTaskChanges { get { return logTaskChanges; } set { logTaskChanges = value; } }

        /// <summary>The tasks this tree holds itself (used when it has no external behavior).</summary>
        public BehaviorSource BehaviorSource { get { return mBehaviorSource; } }

        /// <summary>Setting another external behavior makes the tree load it (again) on its next start.</summary>
        public ExternalBehavior ExternalBehavior
        {
            get { return externalBehavior; }
            set
            {
                if (executing) DisableBehavior();
                externalBehavior = value;
                loaded = false;
            }
        }

        /// <summary>Whether the tree is running (started and not ended, disabled or paused).</summary>
        public bool IsRunning { get { return executing && !paused; } }

        /// <summary>Loads the tasks now if they are not loaded yet.</summary>
        public void CheckForSerialization()
        {
            if (!loaded) Load();
        }

        public SharedVariable GetVariable(string name)
        {
            CheckForSerialization();
            return running.GetVariable(name);
        }

        public void SetVariable(string name, SharedVariable item)
        {
            CheckForSerialization();
            running.SetVariable(name, item);
        }

        public void SetVariableValue(string name, object value)
        {
            var variable = GetVariable(name);
            if (variable != null) variable.SetValue(value);
        }

        public void EnableBehavior()
        {
            if (paused)
            {
                paused = false;
                return;
            }
            if (executing) return;
            CheckForSerialization();
            executing = true;
        }

        /// <summary>Stops the tree; with pause, EnableBehavior goes on where it stopped.</summary>
        public void DisableBehavior(bool pause = false)
        {
            if (!executing) return;
            if (pause)
            {
                paused = true;
                return;
            }
            Stop(TaskStatus.Inactive);
        }

        private void Start()
        {
            started = true;
            if (startWhenEnabled) EnableBehavior();
        }

        private void OnEnable()
        {
            if (started && startWhenEnabled) EnableBehavior();
        }

        private void OnDisable()
        {
            DisableBehavior(pauseWhenDisabled);
        }

        private void Update()
        {
            if (!executing || paused) return;
            // A tree without tasks has nothing to run: it ends at once.
            bool empty = running == null || running.RootTask == null;
            var status = empty ? TaskStatus.Success : Run(running.RootTask);
            if (status == TaskStatus.Running) return;
            Stop(status);
            if (restartWhenComplete && !empty)
            {
                if (resetValuesOnRestart) loaded = false;
                CheckForSerialization();
                executing = true;
            }
            else if (OnBehaviorEnd != null)
            {
                OnBehaviorEnd(this);
            }
        }

        private void Stop(TaskStatus status)
        {
            executing = false;
            paused = false;
            if (running != null && running.RootTask != null)
            {
                EndRunning(running.RootTask);
                ForEachTask(running.RootTask, t => t.OnBehaviorComplete());
            }
        }

        /// <summary>Ends the tasks that are still running, deepest first.</summary>
        private static void EndRunning(Task task)
        {
            var parent = task as ParentTask;
            if (parent != null && parent.runningChild != null) EndRunning(parent.runningChild);
            if (!task.started) return;
            task.OnEnd();
            task.started = false;
            if (parent != null) parent.ResetRun();
        }

        /// <summary>
        /// Runs a task for this frame: OnStart when it starts, then OnUpdate (or, for a parent, its
        /// children in turn); OnEnd when it answers other than Running. A parent runs each child at most
        /// once a frame, so a looping decorator goes on in the next frame.
        /// </summary>
        private TaskStatus Run(Task task)
        {
            if (!task.started)
            {
                task.started = true;
                if (logTaskChanges) Debug.Log(name + ": start " + task.GetType().Name);
                task.OnStart();
            }
            TaskStatus status;
            var parent = task as ParentTask;
            if (parent != null)
            {
                int runs = 0;
                while (true)
                {
                    if (parent.runningChild != null)
                    {
                        var childStatus = Run(parent.runningChild);
                        if (childStatus == TaskStatus.Running) return TaskStatus.Running;
                        parent.runningChild = null;
                        parent.lastChildStatus = childStatus;
                        parent.OnChildExecuted(childStatus);
                        runs++;
                    }
                    if (parent.Children.Count > 0 && parent.CanExecute())
                    {
                        if (runs >= parent.Children.Count) return TaskStatus.Running;
                        int index = parent.CurrentChildIndex();
                        if (index < 0 || index >= parent.Children.Count) break;
                        parent.runningChild = parent.Children[index];
                        parent.OnChildStarted();
                        continue;
                    }
                    break;
                }
                status = parent.lastChildStatus == TaskStatus.Inactive ? TaskStatus.Success : parent.lastChildStatus;
                status = parent.OverrideStatus(parent.Decorate(status));
            }
            else
            {
                status = task.OnUpdate();
                // Inactive is what a task answers before its work has begun: not finished yet.
                if (status == TaskStatus.Running || status == TaskStatus.Inactive) return TaskStatus.Running;
            }
            if (logTaskChanges) Debug.Log(name + ": " + task.GetType().Name + " " + status);
            task.OnEnd();
            task.started = false;
            if (parent != null) parent.ResetRun();
            return status;
        }

        /// <summary>
        /// Takes a copy of the external behavior's tasks (or this tree's own), binds the tasks' shared
        /// variables to the tree's by name, and wakes the tasks.
        /// </summary>
        private void Load()
        {
            loaded = true;
            var source = externalBehavior != null ? externalBehavior.BehaviorSource : mBehaviorSource;
            running = externalBehavior != null
                ? (BehaviorSource)Sirenix.Serialization.SerializationUtility.CreateCopy(source)
                : source;
            if (running == null) running = new BehaviorSource();
            if (running.Variables == null) running.Variables = new List<SharedVariable>();
            if (running.RootTask == null) return;
            ForEachTask(running.RootTask, task =>
            {
                task.Owner = this;
                task.started = false;
                BindVariables(task);
                var parent = task as ParentTask;
                if (parent != null) parent.ResetRun();
            });
            ForEachTask(running.RootTask, task => task.OnAwake());
        }

        private void BindVariables(Task task)
        {
            for (var type = task.GetType(); type != null && type != typeof(Task); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(SharedVariable).IsAssignableFrom(field.FieldType)) continue;
                    var variable = (SharedVariable)field.GetValue(task);
                    if (variable == null)
                    {
                        if (field.FieldType.IsAbstract) continue;
                        variable = (SharedVariable)System.Activator.CreateInstance(field.FieldType, true);
                        field.SetValue(task, variable);
                    }
                    if (!variable.IsShared || string.IsNullOrEmpty(variable.Name)) continue;
                    var shared = running.GetVariable(variable.Name);
                    if (shared == null) running.Variables.Add(variable);
                    else if (field.FieldType.IsInstanceOfType(shared)) field.SetValue(task, shared);
                }
            }
        }

        private static void ForEachTask(Task task, System.Action<Task> action)
        {
            if (task == null) return;
            action(task);
            var parent = task as ParentTask;
            if (parent == null) return;
            foreach (var child in parent.Children) ForEachTask(child, action);
        }
    }

    public class BehaviorTree : Behavior { }

    /// <summary>A tree kept as an asset: its tasks and variables, which each tree that uses it copies.</summary>
    public abstract class ExternalBehavior : ScriptableObject
    {
        [SerializeField] private BehaviorSource mBehaviorSource = new BehaviorSource();

        public BehaviorSource BehaviorSource { get { return mBehaviorSource; } set { mBehaviorSource = value; } }

        /// <summary>Readies the source for use.</summary>
        public void Init()
        {
            if (mBehaviorSource == null) mBehaviorSource = new BehaviorSource();
            if (mBehaviorSource.Variables == null) mBehaviorSource.Variables = new List<SharedVariable>();
        }
    }

    public class ExternalBehaviorTree : ExternalBehavior { }
}
