/*
 * Behaviour-tree action whose routine does nothing, so through ActionTask it reports Running first
 * and Success once the shared timeline has emptied.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/State")]
	public class ActionEndTurn : ActionTask
	{
		public override TaskStatus OnUpdate()
		{
			TaskStatus status = CheckTask();
			if (status != TaskStatus.Inactive)
				return status;

			ExecuteTask(Task());
			return TaskStatus.Running;
		}

		private IEnumerator Task()
		{
			yield break;
		}
	}
}
