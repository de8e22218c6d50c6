/*
 * Objective-less task that places a caller-given set of dungeon events into map rooms through the
 * shared placement logic.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploEventCustomEvents : TaskExploEventObjective<ObjectiveDungeon>
	{
		private IEnumerable<DungeonEvent> events;

		/// <summary>
		/// A null objective is passed on to the base, and AddEvents then hands that null to each
		/// RoomTile.AddEvent call.
		/// </summary>
		public TaskExploEventCustomEvents(IEnumerable<DungeonEvent> events) : base(null)
		{
			this.events = events;
		}

		public override IEnumerator Execute()
        {
			yield return AddEvents(events);
		}
	}
}
