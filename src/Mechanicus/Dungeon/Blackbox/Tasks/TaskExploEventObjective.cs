/*
 * Base for exploration tasks that put dungeon events into rooms of a map. SetMap and SetMission,
 * reached through ITaskExploSetupEventObjective, must run before Execute, since AddEvents reads
 * the map. Subclasses call AddEvents, and the setup code reads Fail afterwards.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskExploEventObjective<T> : TaskExploObjective<T>, ITaskExploSetupEventObjective where T : ObjectiveDungeon
	{
		protected Mission mission;
		protected Map map;
		protected bool fail;

		protected TaskExploEventObjective(T objective) : base(objective)
        {
		}

		public override IEnumerator Execute()
        {
			yield break;
		}

		protected IEnumerator AddEvents(IEnumerable<DungeonEvent> events)
        {
            // Events with a constrained position are ordered by the width of their range,
            // unconstrained ones count as 1. A range from 4 to 4 (width 0) is placed before any
            // unconstrained event, and a range from 2 to 5 (width 3) after them.
            var orderedEvents = events.OrderBy(evt => evt.constrainPosition ? evt.rangePosition.y - evt.rangePosition.x : 1);

            // for each event
            foreach (DungeonEvent evt in orderedEvents)
			{
				// Candidate distances from the start room are capped by the farthest room position
				// and then shuffled.
				List<int> positions = evt.GetRandomRoomPositions(map.GetFarthestRoomPositionFromStart()).ToList();
				positions.Shuffle();

				bool eventAdded = false;
				foreach(int position in positions)
                {
					List<RoomTile> tiles = map.GetRoomsAtPositionFromStart(position).ToList();
					tiles.Shuffle();

					foreach (RoomTile tile in tiles)
					{
						// The first shuffled room at a candidate distance that accepts the event
						// takes it.
						if (tile.AddEvent(evt, objective))
						{
							eventAdded = true;
							break;
						}
					}

					if (eventAdded == true)
					{
						break;
					}
				}

				if(eventAdded == false)
                {
					// One event that no room accepts fails the whole objective, and the remaining
					// events are not placed.
					fail = true;
					break;
                }
			}
			yield break;
		}

		void ITaskExploSetupEventObjective.SetMap(Map map)
		{
			this.map = map;
		}

		void ITaskExploSetupEventObjective.SetMission(Mission mission)
		{
			this.mission = mission;
		}

		bool ITaskExploSetupEventObjective.Fail()
        {
			return fail;
		}
	}
}
