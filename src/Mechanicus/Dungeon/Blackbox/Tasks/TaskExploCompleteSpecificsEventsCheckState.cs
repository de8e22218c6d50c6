/*
 * Reports whether a "complete specific events" objective is done. Execute does no work, and
 * GetState scans every event on the dungeon map, skipping any event the objective does not list.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploCompleteSpecificsEventsCheckState : TaskExploObjective<ObjectiveCompleteSpecificsEvents>, ITaskExploObjectiveCheckState
	{
		public TaskExploCompleteSpecificsEventsCheckState(ObjectiveCompleteSpecificsEvents objective) : base(objective) { }
		public override IEnumerator Execute()
		{
			yield break;
		}

		Objective.STATE ITaskExploObjectiveCheckState.GetState()
		{
			var dungeonEvents = DungeonManager.map.GetAllEvents();
			foreach (var dungeonEvent in dungeonEvents)
			{
				if (!objective.dungeonEvents.Contains(dungeonEvent.GetDungeonEvent()))
				{
					continue;
				}

				// The first listed event that has not ended gives IN_PROGRESS. If no listed event
				// is pending, or none of them is on the map, the result is SUCCESS.
				if (!dungeonEvent.IsEnded)
				{
					return Objective.STATE.IN_PROGRESS;
				}
			}
			return Objective.STATE.SUCCESS;
		}
	}
}
