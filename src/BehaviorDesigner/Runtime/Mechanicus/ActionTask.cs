/*
 * Base for actions that run a coroutine: the first update starts it on the blackbox routine
 * runner, and later updates poll CheckTask for Running or Success.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus")]
	public abstract class ActionTask : Action
	{
		protected bool taskStarted;
		protected bool taskCompleted;

		public override void OnStart()
		{
			base.OnStart();
			taskStarted = false;
		}

		protected TaskStatus CheckTask()
		{
			if (!taskStarted)
				return TaskStatus.Inactive;

			return taskCompleted ? TaskStatus.Success : TaskStatus.Running;
		}

		protected void ExecuteTask(IEnumerator task)
		{
			taskStarted = true;
			BlackboxManager.StartBlackboxRoutine(Execute(task));
		}

		private IEnumerator Execute(IEnumerator task)
		{
			// Completion is marked only after the task and a wait for the timeline to empty.
			taskCompleted = false;
			yield return task;
			yield return WaitUntilTimelineEmpty.Default;
			taskCompleted = true;
		}
	}
}
