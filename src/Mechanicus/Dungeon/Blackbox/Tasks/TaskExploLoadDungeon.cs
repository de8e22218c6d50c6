/*
 * Rebuilds the dungeon from the saved dungeon data instead of generating it. The order matters:
 * rooms are set up and generated first, then connections and doors. After that the start room is
 * restored, and the saved room and door events are spawned with their saved data. Last come the
 * victory action, the floor, and a refresh of each room's event.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploLoadDungeon : Task
	{
		public TaskExploLoadDungeon()
		{
		}

		public override IEnumerator Execute()
        {
			yield return WaitUntilTimelineEmpty.Default;

			// The map reuses the saved bounds, so positions in the save match the new map.
			DungeonManager.map = new Map(DungeonManager.mapContainer, SaveManager.Get().dataDungeon.map.bounds);
			foreach (RoomTileData roomTileData in SaveManager.Get().dataDungeon.map.rooms)
			{
				RoomTile roomTile = DungeonManager.map.SetupRoom(roomTileData.basePosition, roomTileData.roomShape);
				DungeonManager.map.GenerateRoom(roomTile, roomTileData.roomData, roomTileData.template, roomTileData.roomType);
				// Saved tile data is applied after the room's geometry is generated.
				roomTile.SetData(roomTileData);
			}

			foreach(RoomConnection roomTileDataConnection in SaveManager.Get().dataDungeon.map.roomConnections)
            {
				RoomConnection connection = DungeonManager.map.SetupConnection(roomTileDataConnection.GetBaseStart(), roomTileDataConnection.GetRoom1Direction(), roomTileDataConnection.GetBaseEnd(), roomTileDataConnection.GetRoom2Direction());
				// The result of GenerateConnection is not checked here, unlike during generation.
				DungeonManager.map.GenerateConnection(connection);
			}

			foreach (RoomTile room in DungeonManager.map.GetRoomTiles())
			{
				room.GenerateDoors();
			}

			RoomTile startRoom = DungeonManager.map.GetRoom(SaveManager.Get().dataDungeon.map.startRoom.position);
			// The start room is set only when a room exists at the saved position.
			if (startRoom != null)
			{
				DungeonManager.map.SetStartRoom(startRoom);
			}

			foreach (RoomTileData roomTileData in SaveManager.Get().dataDungeon.map.rooms)
			{
				foreach (SavedNodeDungeonEvent savedEvent in roomTileData.savedNodeEvent)
				{
					GameObject go = DungeonManager.map.SpawnEvent(savedEvent.dungeonEvent, savedEvent.worldPosition);
					INodeDungeonEvent nodeEvent = go.GetComponent<INodeDungeonEvent>();
					nodeEvent.Data = savedEvent.eventData;
					// Each event is added to the room it reports for itself, not necessarily the
					// tile being looped over.
					DungeonManager.map.GetRoom(nodeEvent.GetRoom()).AddNodeEvent(nodeEvent);

					// The event whose data equals, by ==, the saved current event data becomes the
					// active dungeon event again.
					if (SaveManager.Get().dataDungeon.state.dungeonEventData == savedEvent.eventData)
                    {
						DungeonManager.dungeonEvent = nodeEvent;
					}
					yield return Execute(new TaskObjectInitialize(go));
				}

				foreach (SavedNodeDungeonEvent savedEvent in roomTileData.savedNodeEventsDoor)
				{
					GameObject go = DungeonManager.map.SpawnEvent(savedEvent.dungeonEvent, savedEvent.worldPosition);
					INodeDungeonEventDoor nodeEvent = go.GetComponent<INodeDungeonEventDoor>();
					nodeEvent.Data = savedEvent.eventData;
					DungeonManager.map.GetRoom(nodeEvent.GetRoom()).AddNodeEventDoor(nodeEvent);
					yield return Execute(new TaskObjectInitialize(go));
				}
			}

			DungeonManager.dungeonEventActionVictory = SaveManager.Get().dataDungeon.state.dungeonEventActionVictory;
			// The floor is generated after all rooms, connections and events are in place.
			DungeonManager.map.GenerateFloor();

			foreach (RoomTile room in DungeonManager.map.GetRoomTiles())
            {
				// Every room refreshes its event state once the whole load has finished.
				room.RefreshEvent();
			}
		}
	}
}
