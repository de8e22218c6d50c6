/*
 * Action that ends the node's turn by starting a clean end-turn task, then reports Success through
 * ActionTask.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/State")]
	public class ActionINodeControllableEndTurn : ActionINodeSkillable
	{
		public override TaskStatus OnUpdate()
		{
			var status = CheckTask();
			if (status != TaskStatus.Inactive)
				return status;

			ExecuteTask(Task());
			return TaskStatus.Running;
		}

		private IEnumerator Task()
		{
			taskCompleted = true;
			// Started, not yielded, so this routine does not wait for it; a node that is not an
			// INodeControllable is passed as null.
			BlackboxManager.StartCleanTask(new TaskINodeControllableEndTurn(nodeSkillable as INodeControllable));
			yield break;
		}
	}
}
