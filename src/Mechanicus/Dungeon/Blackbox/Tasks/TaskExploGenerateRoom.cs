/*
 * Generates the geometry of every room tile in the map. Room data, template and type come from the
 * tile's event when it constrains them. Connections are generated next, and doors are generated
 * only when every connection succeeded. Failed reports whether a connection failed.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploGenerateRoom : Task
	{
		private Map map;

		bool fail = false;

		public TaskExploGenerateRoom(Map map)
		{
			this.map = map;
		}

		public override IEnumerator Execute()
		{
			foreach (RoomTile room in map.GetRoomTiles())
			{
				// Defaults are TEMPLATE_1, a FIGHT room and no room data.
				RoomTemplateData.TEMPLATE template = RoomTemplateData.TEMPLATE.TEMPLATE_1;
				Room.TYPE roomType = Room.TYPE.FIGHT;
				RoomData roomData = null;
				Mechanicus.Data.DungeonEvents.DungeonEvent dungeonEvent = room.GetEvent();
				if (dungeonEvent != null)
				{
					// The template constraint applies only when the room constraint also holds and
					// provides room data.
					if(dungeonEvent.constrainRoom && dungeonEvent.roomData != null)
                    {
						roomData = dungeonEvent.roomData;
						if(dungeonEvent.constrainTemplate)
                        {
							template = dungeonEvent.roomDataTemplate;
						}
                    }

					if (dungeonEvent.constrainRoomType)
					{
						roomType = dungeonEvent.roomType;
					}
				}

				map.GenerateRoom(room, roomData, template, roomType);

				yield return Execute(new TaskObjectInitialize(room));
			}

			foreach (RoomConnection connection in map.GetRoomConnections())
			{
				// The first failed connection stops the task, so the doors below are never
				// generated and Failed returns true.
				if(map.GenerateConnection(connection) == false)
                {
					fail = true;
					yield break;
                }
			}

			// Doors are generated only after all connections exist.
			foreach (RoomTile room in map.GetRoomTiles())
			{
				room.GenerateDoors();
			}
		}

		public bool Failed()
        {
			return fail;
        }
	}
}
