/*
 * Ends a controllable node's turn. It waits until the timeline is empty so queued steps finish
 * first, queues the turn-end action, then runs the battle's end-of-entity-turn task.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableEndTurn : TaskItem<INodeControllable>
	{
		public TaskINodeControllableEndTurn(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		public override IEnumerator Execute()
		{
			yield return WaitUntilTimelineEmpty.Default;
			AddAction(new ActionINodeControllableTurnEnd(item));
			yield return Execute(new TaskBattleTurnEntityExecuteEnd());
		}
	}
}
