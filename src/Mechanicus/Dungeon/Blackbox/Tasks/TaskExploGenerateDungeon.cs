/*
 * Builds a new exploration dungeon. It waits for the timeline to empty, then seeds Unity's random
 * generator when a seed is given. Generate builds a Delaunay layout of rooms, turns it into a Map
 * on DungeonManager with rooms and connections, places the mission's events, generates room
 * geometry, spawns the event objects and then hides the rooms. When event placement or connection
 * generation fails, Fail destroys everything under the map container and runs Generate again. The
 * seed is applied only once, so a retry continues the same random sequence and gets a different
 * layout.
 */
using ZenveVik.DelaunayDungeon;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploGenerateDungeon : Task
	{
		private int? seed;
		private DelaunayGeneration generation;

		public TaskExploGenerateDungeon(int? seed)
		{
			this.seed = seed;
		}

		public override IEnumerator Execute()
		{
			yield return WaitUntilTimelineEmpty.Default;
			
			if(seed != null)
            {
				// Seeding before any generation makes the layout repeatable for the same seed.
				Random.InitState((int) seed);
			}
			yield return Generate();
		}

		private IEnumerator Generate()
		{
			int nbRooms = DungeonManager.mission.minNbRooms;
			int additionalFights = Mechanicus.Config.GameplayConfig.GetAdditionalFights();
			// For example, a mission minimum of 6 rooms plus 2 additional fights gives 8 rooms.
			nbRooms += additionalFights;
			generation = new DelaunayGeneration(nbRooms, 5, 0, 1, DungeonManager.mission.straightLine);
			yield return generation.StartGeneration();
			yield return SetupMap();


			// The additional-fights count is passed on so that event setup knows about the extra
			// rooms.
			TaskExploSetupEvents taskSetupEvents = new TaskExploSetupEvents(DungeonManager.mission, DungeonManager.map, additionalFights);
			yield return Execute(taskSetupEvents);

			if (taskSetupEvents.Failed())
			{
				// Fail restarts Generate itself, so this run stops here once the retry has
				// finished.
				yield return Fail();
				yield break;
			}

			yield return GenerateMap();
			yield return new CustomWaitForNextFrame();

		}

		private IEnumerator Fail()
		{
			yield return new CustomWaitForNextFrame();
			// Clearing the container's children removes the objects of the failed attempt before a
			// new one starts.
			foreach (Transform child in DungeonManager.mapContainer)
			{
				Object.Destroy(child.gameObject);
			}
			yield return Generate();
		}

		private IEnumerator SetupMap()
		{
			Vector2 origin = Vector2.zero;
			Vector2 end = Vector2.zero;
			
			// Each cell widens the box by its size on both sides. The box starts at zero, so it
			// always contains the origin. A cell at (20, -4) with size (3, 2) sets end.x to 23 and
			// origin.y to -6.
			foreach (Cell cell in generation.GetCells())
			{
				if(origin.x > cell.position.x - cell.sizeX)
                {
					origin.x = cell.position.x - cell.sizeX;
				}

				if (origin.y > cell.position.y - cell.sizeY)
				{
					origin.y = cell.position.y - cell.sizeY;
				}

				if (end.x < cell.position.x + cell.sizeX)
				{
					end.x = cell.position.x + cell.sizeX;
				}

				if (end.y < cell.position.y + cell.sizeY)
				{
					end.y = cell.position.y + cell.sizeY;
				}
			}

			Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
			bounds.min = new Vector3(origin.x + 5, 10, origin.y + 5);
			bounds.max = new Vector3(end.x - 5, 10, end.y - 5);

			// A margin of 10 is added on every side, so those values become 33 and -16.
			origin.x -= 10;
			origin.y -= 10;

			end.x += 10;
			end.y += 10;

			// Vector2 to Vector3 conversion puts the extents on x and y with z set to 0.
			bounds.min = origin;
			bounds.max = end;

			DungeonManager.map = new Map(DungeonManager.mapContainer, bounds);

			foreach(Cell roomCell in generation.GetCells())
            {
				DungeonManager.map.SetupRoom(roomCell.position, ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Dungeon.Data.Libraries.MapLibrary>().GetRandomRoomShape());
            }

			// Connections are set up from the shortest edge to the longest.
			IOrderedEnumerable<Edge> edges = generation.GetConnectedEdges().OrderBy(e => Vector2.Distance(e.GetNode0().GetPosition(), e.GetNode1().GetPosition()));
			foreach (Edge edge in edges)
            {
				// The direction is computed from each end's point of view, so each room gets the
				// side its door faces.
				RoomAroundTile.DIRECTION startRoomDirection = GetDirection(edge.GetEdgeDirection(edge.GetNode0().GetPosition(), edge.GetNode1().GetPosition()));
				RoomAroundTile.DIRECTION endRoomDirection = GetDirection(edge.GetEdgeDirection(edge.GetNode1().GetPosition(), edge.GetNode0().GetPosition()));
				DungeonManager.map.SetupConnection(edge.GetNode0().GetPosition(), startRoomDirection, edge.GetNode1().GetPosition(), endRoomDirection);
			}

			yield return null;
		}

		private IEnumerator GenerateMap()
		{
			TaskExploGenerateRoom taskGenerateRoom = new TaskExploGenerateRoom(DungeonManager.map);
			yield return Execute(taskGenerateRoom);
			if(taskGenerateRoom.Failed())
            {
				yield return Fail();
				yield break;
			}

			DungeonManager.map.GenerateFloor();

			foreach (RoomTile roomTile in DungeonManager.map.GetRoomTiles())
			{
				// Rooms with glyphs spawn their event through the glyph task, the others through
				// the default task.
				if (roomTile.GetGlyphs().Any())
				{
					yield return Execute(new TaskExploSpawnEventGlyph(DungeonManager.map, roomTile.GetEvent(), roomTile.GetGlyphs(), roomTile.GetPosition()));
					
				}
				else
				{
					yield return Execute(new TaskExploSpawnEventDefault(DungeonManager.map, roomTile.GetEvent(), roomTile.GetPosition()));
				}
				
				foreach (RoomConnection connection in roomTile.GetConnections())
				{
					// Every door event on each connection of the room is spawned at that
					// connection's first road door.
					foreach (RoomConnectionEvent connectionEvent in connection.GetEvents(roomTile))
					{
						yield return Execute(new TaskExploSpawnEventDoor(DungeonManager.map, connectionEvent.dungeonEvent, roomTile.GetPosition(), connection.GetFirstRoadDoorPosition(roomTile), connectionEvent.start.GetPosition(), connectionEvent.end.GetPosition()));
					}
				}
			}
			// Rooms are hidden only after every event object exists.
			yield return Execute(new TaskExploHideRooms(DungeonManager.map));
		}

		private RoomAroundTile.DIRECTION GetDirection(Vertex.DIRECTION direction)
        {
			switch(direction)
            {
				case Vertex.DIRECTION.BOTTOM:
					return RoomAroundTile.DIRECTION.BOTTOM;
				case Vertex.DIRECTION.LEFT:
					return RoomAroundTile.DIRECTION.LEFT;
				case Vertex.DIRECTION.RIGHT:
					return RoomAroundTile.DIRECTION.RIGHT;
				case Vertex.DIRECTION.TOP:
					return RoomAroundTile.DIRECTION.TOP;
			}
			// Any direction not matched in the switch maps to TOP.
			return RoomAroundTile.DIRECTION.TOP;
		}
	}
}
