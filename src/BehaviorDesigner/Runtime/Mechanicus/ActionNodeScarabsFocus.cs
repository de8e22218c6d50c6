/*
 * Scarab-group version of the focus action: it runs the focus blackbox task on nodeScarab and
 * reports Running, then Success once ActionTask's routine completes.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/State")]
	public class ActionNodeScarabsFocus : ActionNodeScarabs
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
			yield return BlackboxManager.Execute(new TaskINodeControllableFocus(nodeScarab, true), this);
		}
	}
}
