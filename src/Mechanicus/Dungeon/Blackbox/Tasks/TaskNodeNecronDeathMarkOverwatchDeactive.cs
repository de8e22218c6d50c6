/*
 * Turns off a Death Mark node's overwatch, deactivating its trigger area first when one exists.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronDeathMarkOverwatchDeactive : TaskItem<NodeNecronDeathMark>
	{
		public TaskNodeNecronDeathMarkOverwatchDeactive(NodeNecronDeathMark node) : base(node)
		{
		}

		public override IEnumerator Execute()
		{
			if (item.GetOverwatchArea() != null)
			{
				yield return Execute(new TaskIAreaTriggerDeactive(item.GetOverwatchArea()));
			}
			// The deactivation action is recorded even when the node has no overwatch area.
			AddAction(new ActionNodeNecronDeathMarkOverwatchDeactive(item));
		}
	}
}
