/*
 * Objective task that places the objective's own list of dungeon events into rooms of the
 * generated map.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploEventCompleteSpecificsEvents : TaskExploEventObjective<ObjectiveCompleteSpecificsEvents>
	{
		public TaskExploEventCompleteSpecificsEvents(ObjectiveCompleteSpecificsEvents objective) : base(objective)
		{
		}

		public override IEnumerator Execute()
        {
			yield return AddEvents(objective.dungeonEvents);
		}
	}
}
