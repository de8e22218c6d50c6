/*
 * Drives the dungeon's task flow: it sets up logging, input, the timeline and debug console
 * commands, then pushes tasks through one shared BlackboxRoutine. Execute sorts each task by
 * interface. A main task replaces the current task and stops every active sub task; sub tasks are
 * filed per SUBTASK_TYPE in an active dictionary or a deactivated list; instant tasks just run.
 * Start, Stop, Activate and Deactivate call the task's own Activate/Deactivate and keep the set of
 * per-frame tasks in step, and Update ticks the timeline, OnUpdate listeners, the routine and
 * those tasks each frame. All state is static, so Awake must run before any static call, and
 * OnDestroy empties the collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik;
using ZenveVik.Engine3D;
using ZenveVik.Inputs;
using ZenveVik.Log;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.Config.Log;
using LogConfig = Mechanicus.Config.Log.LogConfig;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vectrosity;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Blackbox
{
    /// <summary>
    /// Implements IInputTickable; Awake hands this instance to InputManager, and the explicit
    /// OnUpdate event it exposes is raised from Update.
    /// </summary>
    public class BlackboxManager : MonoBehaviour, IInputTickable
    {
        /// <summary>
        /// Static handle to the instance assigned in Awake.
        /// </summary>
        public static MonoBehaviour mb;

        /// <summary>
        /// Every task that passes the CanExecute check in Execute is appended here, including sub
        /// and instant tasks; only OnDestroy clears it.
        /// </summary>
        private static List<ITask> tasks = new List<ITask>();

        public static Timeline timeline;

        /// <summary>
        /// Single runner shared by all static calls; it is created in Awake, so
        /// StartBlackboxRoutine or StartCleanTask before Awake would hit a null reference.
        /// </summary>
        private static BlackboxRoutine routine;

        /// <summary>
        /// Active sub tasks grouped by their SUBTASK_TYPE; a key can remain with an empty list
        /// after Deactivate.
        /// </summary>
        private static Dictionary<TaskConfig.SUBTASK_TYPE, List<ITaskSub>> currentActiveSubTasks = new Dictionary<TaskConfig.SUBTASK_TYPE, List<ITaskSub>>();

        /// <summary>
        /// Sub tasks parked by Deactivate, already deactivated; Activate can move them back, and a
        /// new main task or a replacing sub task drops them without calling Stop.
        /// </summary>
        private static List<ITaskSub> currentDeactiveSubTasks = new List<ITaskSub>();

        /// <summary>
        /// Tasks ticked by Update; added in Start and Activate, removed in Stop and Deactivate.
        /// Being a set, a task added twice is still ticked once per frame.
        /// </summary>
        private static HashSet<ITaskUpdatable> currentUpdataleTasks = new HashSet<ITaskUpdatable>();

        /// <summary>
        /// Listeners attached through the explicit IInputTickable.OnUpdate event, invoked with
        /// Time.deltaTime in Update.
        /// </summary>
        private static Action<float> OnUpdate;
        /// <summary>
        /// The main task: the last one that matched none of the sub or instant interfaces in
        /// Execute.
        /// </summary>
        private static ITask currentTask;

        /// <summary>
        /// Kept outside the sub task bookkeeping; SetCamera creates it but only ActiveCamera
        /// activates it.
        /// </summary>
        public static TaskCameraControl cameraTask;

        /// <summary>
        /// Creator label that StartCleanTask passes to Execute.
        /// </summary>
        private const string CLEAN_TASK_LABEL = "StartCleanTask";
        /// <summary>
        /// Explicit interface event whose subscriptions go to the static OnUpdate delegate.
        /// </summary>
        event Action<float> IInputTickable.OnUpdate
        {
            add
            {
                BlackboxManager.OnUpdate += value;
            }
            remove
            {
              BlackboxManager.OnUpdate -= value;
            }
        }
        /// <summary>
        /// Text for the "Blackbox" console command: the current task, each active sub task under
        /// its type, then the deactivated sub tasks, one per line, using each object's ToString.
        /// </summary>
        public static string LogTasks()
        {
            string log = "Current task: " + currentTask + "\n";

            log = log + "List of current active sub tasks: " + "\n";
            foreach (var task in currentActiveSubTasks)
            {
                log = log + "Sub task type: " + task.Key + "\n";
                foreach (var t in task.Value)
                {
                    log = log + "Task: " + t + "\n";
                }
            }
            log = log + "List of current deactive sub tasks: " + "\n";
            foreach (var t in currentDeactiveSubTasks)
            {
                log = log + "Task: " + t + "\n";
            }

            return log;
        }

        private void Awake()
        {
            mb = this;
            Log.Initialize(new LogConfig());

            // Passes this object as the IInputTickable, whose OnUpdate event is raised in Update.
            InputManager.Initialize(this, new InputConfigMechanicus(), new InputProviderComputer());

            timeline = new Timeline();
            timeline.Initialize();

            // Each console command name maps to a handler that returns the text to show.
            ZenveVik.Log.Console.AddCommand("ReportSave",BlackboxManagerDebug.ReportSave);
            ZenveVik.Log.Console.AddCommand("InputManager",BlackboxManagerDebug.LogInputManager);
            ZenveVik.Log.Console.AddCommand("Blackbox",BlackboxManagerDebug.LogTasks);
            ZenveVik.Log.Console.AddCommand("Steps",BlackboxManagerDebug.LogSteps);
            ZenveVik.Log.Console.AddCommand("INodeBuffable Factory",BlackboxManagerDebug.LogSearchINodeBuffableFactory);
            ZenveVik.Log.Console.AddCommand("INodeDestroyable Factory",BlackboxManagerDebug.LogSearchINodeDestroyableFactory);
            ZenveVik.Log.Console.AddCommand("INodeSkillable Factory",BlackboxManagerDebug.LogSearchINodeSkillableFactory);
            ZenveVik.Log.Console.AddCommand("Node Factory",BlackboxManagerDebug.LogSearchNodeFactory);
            ZenveVik.Log.Console.AddCommand("Blackbox Routines",BlackboxManagerDebug.LogBlackboxRoutineStacktrace);
            ZenveVik.Log.Console.AddCommand("DefaultInfo",Mechanicus.Config.GameConfig.ReportDefaultInfo);
            ZenveVik.Log.Console.AddCommand("SaveDataBase",SaveDataBaseObject.GetLogDataBase);
            ZenveVik.Log.Console.AddCommand("Hierarchy",UnityDebug.GetHierarchy);
            // The runner must exist before Start runs the first task through StartBlackboxRoutine.
            routine = new BlackboxRoutine();
        }

        /// <summary>
        /// Runs as a Unity coroutine. Each of the three scenes is loaded additively only when not
        /// yet loaded, with a frame yielded after each request, since LoadScene finishes loading in
        /// the following frame.
        /// </summary>
        private IEnumerator Start()
        {
            Scene scene = SceneManager.GetSceneByName("Config");

            if (!scene.isLoaded)
            {
                SceneManager.LoadScene("Config", LoadSceneMode.Additive);
                yield return 0;
            }
            
            Scene scene2 = SceneManager.GetSceneByName("BattleConfig");

            if (!scene2.isLoaded)
            {
                SceneManager.LoadScene("BattleConfig", LoadSceneMode.Additive);
                yield return 0;
            }
            
            Scene scene3 = SceneManager.GetSceneByName("DungeonUI");

            if (!scene3.isLoaded)
            {
                SceneManager.LoadScene("DungeonUI", LoadSceneMode.Additive);
                yield return 0;
            }
            
            // One more frame wait, taken even when all three scenes were already loaded.
            yield return 0;
            VectorLine.SetCamera3D(DungeonManager.engine3D.LineCamera);
            // StartRoutine begins stepping the task at once instead of waiting for the next
            // Update.
            StartBlackboxRoutine((Execute(new TaskExploInitialize(), this)));
        }

        /// <summary>
        /// Fades out sounds, unregisters console commands and resets the static collections;
        /// clearing the routine stack abandons any task routine still pending.
        /// </summary>
        private void OnDestroy()
        {
            ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.SoundLibrary>().M_Amb_EnterNoosphere.Stop(0.5f);
            ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.SoundLibrary>().noosphereSnapshot.Stop(0.5f);
            ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.SoundLibrary>().sfxChangeAwakeningLevel.Stop(0.5f);
            ZenveVik.Utils.Fmod.FmodConfig.StopMusic(1f);
            ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.SoundLibrary>().StopAmbiance(1f);
            ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.SoundLibrary>().StopMusicPreparationFight();
            
            ZenveVik.Log.Console.RemoveCommand("ReportSave");
            ZenveVik.Log.Console.RemoveCommand("Blackbox");
            ZenveVik.Log.Console.RemoveCommand("Steps");
            ZenveVik.Log.Console.RemoveCommand("INodeBuffable Factory");
            ZenveVik.Log.Console.RemoveCommand("INodeDestroyable Factory");
            ZenveVik.Log.Console.RemoveCommand("INodeSkillable Factory");
            ZenveVik.Log.Console.RemoveCommand("Node Factory");
            ZenveVik.Log.Console.RemoveCommand("Blackbox Routines");
            ZenveVik.Log.Console.RemoveCommand("DefaultInfo");
            ZenveVik.Log.Console.RemoveCommand("SaveDataBase");
            ZenveVik.Log.Console.RemoveCommand("Hierarchy");
            InputManager.Destroy();
            timeline.Destroy();
            routine.Destroy();
            InputEvents.Clean();
            tasks.Clear();
            currentTask = null;
            currentActiveSubTasks.Clear();
            currentDeactiveSubTasks.Clear();
            currentUpdataleTasks.Clear();
            Search.Clear();
        }

        /// <summary>
        /// Per-frame order: timeline, OnUpdate listeners, task routine, then updatable tasks, so
        /// tasks ticked last see this frame's timeline and listener updates.
        /// </summary>
        void Update()
        {
            timeline.Update(Time.deltaTime);
            OnUpdate?.Invoke(Time.deltaTime);
            routine.Update();
            foreach (var task in currentUpdataleTasks)
            {
                task.Update();
            }
        }

        private void LateUpdate()
        {
            routine.LateUpdate();
        }

        /// <summary>
        /// Pauses or resumes camera movement as the window loses or gains focus; ignored when no
        /// camera task is set.
        /// </summary>
        private void OnApplicationFocus(bool hasFocus)
        {
            if (cameraTask != null)
                cameraTask.SetActiveMove(hasFocus);
        }

        /// <summary>
        /// Pushes the routine on top of whatever is already running on the shared runner, which
        /// starts stepping it immediately.
        /// </summary>
        public static void StartBlackboxRoutine(IEnumerator blackboxRoutine)
        {
            routine.StartRoutine(blackboxRoutine);
        }

        /// <summary>
        /// Empties the stack first, so the flow in progress is abandoned and this task becomes the
        /// only routine running.
        /// </summary>
        public static void StartCleanTask(ITask task)
        {
            routine.Destroy();
            routine.StartRoutine((Execute(task, CLEAN_TASK_LABEL)));
        }

        public static void ClearBlackboxRoutine()
        {
            routine.Destroy();
        }

        /// <summary>
        /// Returns the runner's trace dump; backs the "Blackbox Routines" console command.
        /// </summary>
        public static string LogBlackboxRoutine()
        {
            return routine.Debug();
        }

        /// <summary>
        /// The previous camera task is deactivated first; a null camera leaves no camera task. The
        /// new task is not activated here, so ActiveCamera is needed afterwards.
        /// </summary>
        public static void SetCamera(CameraContainer camera)
        {
            DeactiveCamera();
            if (camera == null)
            {
                cameraTask = null;
                return;
            }
            
            cameraTask = new TaskCameraControl(camera);
        }

        /// <summary>
        /// No-op when no camera task is set; DeactiveCamera below behaves the same way.
        /// </summary>
        public static void ActiveCamera()
        {
            if (cameraTask == null)
                return;
            ((ITaskActive)cameraTask).Activate();
        }

        public static void DeactiveCamera()
        {
            if (cameraTask == null)
                return;
            ((ITaskActive)cameraTask).Deactivate();
        }

        /// <summary>
        /// Returns the live list for the type, so changes to it affect the manager. Returns null if
        /// the type never had a list, and an empty list if all its tasks were deactivated.
        /// </summary>
        public static List<ITaskSub> GetSubTasks(TaskConfig.SUBTASK_TYPE type)
        {
            currentActiveSubTasks.TryGetValue(type, out var list);
            return list;
        }

        /// <summary>
        /// Searches active sub tasks only and needs an exact runtime type match, so a subclass of
        /// type is not found; returns the first hit in dictionary order, or null.
        /// </summary>
        public static ITask GetSubTask(Type type)
        {
            foreach (var listTask in currentActiveSubTasks)
            {
                foreach (var subTask in listTask.Value)
                {
                    if (subTask.GetType() == type)
                    {
                        return subTask;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the Type overload, uses an as-cast, so subclasses and implemented interfaces
        /// match. Active tasks are searched first, deactivated ones only when searchInDeactivated
        /// is true; returns null if nothing matches.
        /// </summary>
        public static T GetSubTask<T>(bool searchInDeactivated = false) where T : class, ITaskSub
        {
            foreach (var listTask in currentActiveSubTasks)
            {
                foreach (var subTask in listTask.Value)
                {
                    var t = subTask as T;
                    if (t != null)
                    {
                        return t;
                    }
                }
            }

            if (searchInDeactivated)
            {
                foreach (var subTask in currentDeactiveSubTasks)
                {
                    var t = subTask as T;
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Entry point for running any task as a routine step; a task whose
        /// ITaskRestricted.CanExecute is false is skipped. Interfaces are tested in the order
        /// multiple, single, instant, so a task implementing several takes the first branch.
        /// Anything else is a main task. It stops the current main task and every active sub task,
        /// drops deactivated ones without stopping them, and becomes currentTask. Each branch
        /// yields a nested enumerator that BlackboxRoutine runs as a child.
        /// </summary>
        public static IEnumerator Execute([NotNull] ITask task, object creator)
        {
            var taskRestricted = task as ITaskRestricted;
            if (taskRestricted != null && !taskRestricted.CanExecute())
            {
                yield break;
            }

            // Recorded before dispatch, so sub and instant tasks land here too.
            tasks.Add(task);

            var multipleTask = task as ITaskSubMultiple;
            if (multipleTask != null)
            {
                yield return (Execute(multipleTask));
                yield break;
            }
            var singleTask = task as ITaskSubSingle;
            if (singleTask != null)
            {
                yield return (Execute(singleTask));
                yield break;
            }
            
            var taskInstant = task as ITaskInstant;
            if (taskInstant != null)
            {
                yield return (Execute(taskInstant));
                yield break;
            }
            
            // Stop only deactivates and unticks; the collections are cleared below, after every
            // active sub task has been stopped.
            Stop(currentTask);
            foreach (var activeSubTask in currentActiveSubTasks)
            {
                foreach (var subtask in activeSubTask.Value)
                {
                    Stop(subtask);
                }
            }

            currentActiveSubTasks.Clear();
            currentDeactiveSubTasks.Clear();
            currentUpdataleTasks.Clear();
            currentTask = task;
            yield return (Start(task));
        }

        /// <summary>
        /// Parks every ITaskActive sub task of the type: it is added once to the deactivated list,
        /// removed from the active list, deactivated and unticked. Sub tasks without ITaskActive
        /// stay active, and the key stays even when its list empties.
        /// </summary>
        public static void Deactivate(TaskConfig.SUBTASK_TYPE type)
        {
            currentActiveSubTasks.TryGetValue(type, out var list);
            if (list == null)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                var subTask = list[i];
                var activeSubTask = subTask as ITaskActive;
                if (activeSubTask == null)
                {
                    continue;
                }

                if (!currentDeactiveSubTasks.Contains(subTask))
                {
                    currentDeactiveSubTasks.Add(subTask);
                }
                // Removal shifts later items left, so i-- makes the loop revisit the same index.
                // E.g. [A, B]: A is removed at i=0, i becomes -1, the loop increments to 0 and
                // finds B.
                list.Remove(subTask);
                i--;
                activeSubTask.Deactivate();

                var taskUpdatable = activeSubTask as ITaskUpdatable;
                if (taskUpdatable != null)
                {
                    currentUpdataleTasks.Remove(taskUpdatable);
                }
            }
        }
        
        /// <summary>
        /// Reverse of Deactivate: each parked ITaskActive sub task of this type goes back into the
        /// active dictionary, creating its list if missing, then is activated and ticked again. It
        /// is appended after any sub tasks started while it was parked.
        /// </summary>
        public static void Activate(TaskConfig.SUBTASK_TYPE type)
        {
            for (var index = 0; index < currentDeactiveSubTasks.Count; index++)
            {
                var subTask = currentDeactiveSubTasks[index];
                var activeSubTask = subTask as ITaskActive;

                if (activeSubTask == null)
                    continue;
                
                if (subTask.GetSubTaskType() != type)
                    continue;

                if (!currentActiveSubTasks.ContainsKey(subTask.GetSubTaskType()))
                {
                    currentActiveSubTasks.Add(subTask.GetSubTaskType(), new List<ITaskSub>());
                }

                currentActiveSubTasks[subTask.GetSubTaskType()].Add(subTask);
                currentDeactiveSubTasks.Remove(subTask);
                // Same index compensation as in Deactivate, after removing from the list being
                // walked.
                index--;
                activeSubTask.Activate();

                var taskUpdatable = activeSubTask as ITaskUpdatable;
                if (taskUpdatable != null)
                {
                    currentUpdataleTasks.Add(taskUpdatable);
                }
            }
        }

        /// <summary>
        /// Several sub tasks of one type can coexist. For an ITaskSingleInstance, earlier tasks of
        /// the same concrete class under that type are stopped and removed, and parked ones of that
        /// class are dropped, before the new task is added; other classes under the type are
        /// untouched.
        /// </summary>
        private static IEnumerator Execute(ITaskSubMultiple task)
        {
            var singleInstanceTask = task as ITaskSingleInstance;
            if (singleInstanceTask != null)
            {
                if (currentActiveSubTasks.ContainsKey(task.GetSubTaskType()))
                {
                    // Walks backwards so Remove does not shift items still to be visited.
                    for (int i = currentActiveSubTasks[task.GetSubTaskType()].Count - 1; i >= 0; i--)
                    {
                        var activeTask = currentActiveSubTasks[task.GetSubTaskType()][i];
                        if (activeTask.GetType() == singleInstanceTask.GetType())
                        {
                            Stop(activeTask);
                            currentActiveSubTasks[task.GetSubTaskType()].Remove(activeTask);
                        }
                    }
                }

                for (int i = currentDeactiveSubTasks.Count - 1; i >= 0; i--)
                {
                    var deactivedTask = currentDeactiveSubTasks[i];
                    if (deactivedTask.GetSubTaskType() != task.GetSubTaskType())
                        continue;

                    if (deactivedTask.GetType() != singleInstanceTask.GetType())
                        continue;
                    
                    
                    // Dropped without a Stop call; entries here were already deactivated by
                    // Deactivate.
                    currentDeactiveSubTasks.Remove(deactivedTask);
                }
            }
            if (!currentActiveSubTasks.ContainsKey(task.GetSubTaskType()))
            {
                currentActiveSubTasks.Add(task.GetSubTaskType(), new List<ITaskSub>());
            }

            currentActiveSubTasks[task.GetSubTaskType()].Add(task);
            yield return (Start(task));
        }

        /// <summary>
        /// Keeps one sub task per type: every active task of the type is stopped and the key
        /// removed, parked tasks of that type are dropped, and a fresh list holding only this task
        /// is created.
        /// </summary>
        private static IEnumerator Execute(ITaskSubSingle task)
        {
            if (currentActiveSubTasks.ContainsKey(task.GetSubTaskType()))
            {
                foreach (var list in currentActiveSubTasks[task.GetSubTaskType()])
                {
                    Stop(list);
                }
                currentActiveSubTasks.Remove(task.GetSubTaskType());
            }

            for (int i = 0; i < currentDeactiveSubTasks.Count; i++)
            {
                var deactivedTask = currentDeactiveSubTasks[i];
                if (deactivedTask.GetSubTaskType() != task.GetSubTaskType())
                    continue;
                currentDeactiveSubTasks.Remove(deactivedTask);
                i--;
            }
            
            // The key was removed above, so this always creates a fresh list.
            if (!currentActiveSubTasks.ContainsKey(task.GetSubTaskType()))
            {
                currentActiveSubTasks.Add(task.GetSubTaskType(), new List<ITaskSub>());
            }

            currentActiveSubTasks[task.GetSubTaskType()].Add(task);
            yield return (Start(task));
        }

        /// <summary>
        /// Instant tasks are never passed to Stop, though a later main task still clears them from
        /// the ticked set.
        /// </summary>
        private static IEnumerator Execute(ITaskInstant task)
        {
            yield return (Start(task));
        }

        /// <summary>
        /// Shared start sequence. Initialize is yielded so the routine finishes it before Activate,
        /// then the task is registered for ticking, and finally its Execute enumerator is yielded
        /// as a child. A null task does nothing.
        /// </summary>
        private static IEnumerator Start(ITask task)
        {
            if (task == null)
            {
                yield break;
            }
            
            var tInitializable = task as ITaskInitializable;
            if (tInitializable != null)
            {
                yield return (tInitializable.Initialize());
            }

            var tActive = task as ITaskActive;
            if (tActive != null)
            {
                tActive.Activate();
            }

            var taskUpdatable = task as ITaskUpdatable;
            if (taskUpdatable != null)
            {
                currentUpdataleTasks.Add(taskUpdatable);
            }
            yield return (task.Execute());
        }

        /// <summary>
        /// Counterpart of Start without any yield: deactivates and unticks the task, leaving
        /// removal from the sub task collections to the caller.
        /// </summary>
        private static void Stop(ITask task)
        {
            if (task == null)
            {
                return;
            }

            var tActive = task as ITaskActive;
            if (tActive != null)
            {
                tActive.Deactivate();
            }

            var taskUpdatable = task as ITaskUpdatable;
            if (taskUpdatable != null)
            {
                currentUpdataleTasks.Remove(taskUpdatable);
            }
        }

        /// <summary>
        /// Returns only the main task, never a sub or instant task.
        /// </summary>
        public static ITask GetCurrentTask()
        {
            return currentTask;
        }
    }
}
