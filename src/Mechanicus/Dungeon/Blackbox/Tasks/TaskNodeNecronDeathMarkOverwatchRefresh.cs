/*
 * Rebuilds the overwatch trigger of a Death Mark node whose overwatch flag is set, doing nothing
 * otherwise.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronDeathMarkOverwatchRefresh : TaskItem<NodeNecronDeathMark>
	{
		public TaskNodeNecronDeathMarkOverwatchRefresh(NodeNecronDeathMark node) : base(node)
		{
		}

		public override IEnumerator Execute()
		{
			if (!item.data.overwatch)
			{
				yield break;
			}
			if (item.GetOverwatchArea() != null)
			{
				yield return Execute(new TaskIAreaTriggerDeactive(item.GetOverwatchArea()));
			}
			// The area is fetched again after the refresh, so activation targets the refreshed
			// trigger rather than the one deactivated above.
			item.RefreshAreaTrigger();
			yield return Execute(new TaskIAreaTriggerActive(item.GetOverwatchArea()));
		}
	}
}
