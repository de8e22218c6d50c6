/*
 * Action that runs the focus blackbox task on the node and, through ActionTask, reports Running
 * while that routine runs and Success after it.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Pathfinding;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/State")]
	public class ActionINodeControllableFocus : ActionINodeSkillable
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
			// A node that is not an INodeControllable is passed as null.
			yield return BlackboxManager.Execute(new 
				TaskINodeControllableFocus(nodeSkillable as INodeControllable, true), this);
		}
	}
}
