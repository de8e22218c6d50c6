/*
 * Spawns a door event joining two rooms. The map creates the door node at an explicit position,
 * and the base Execute names and initializes it. Only after that is the door told which two rooms
 * it links.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploSpawnEventDoor : TaskExploSpawnEvent<NodeDungeonEventDoor>
    {
        private Vector2 position;
        private Vector2 room1;
        private Vector2 room2;

        public TaskExploSpawnEventDoor(Map map, DungeonEvent dungeonEvent, Vector2 roomPosition, Vector2 position, Vector2 room1, Vector2 room2) : base(map, dungeonEvent, roomPosition)
        {
            this.position = position;
            this.room1 = room1;
            this.room2 = room2;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // Setup comes after the base Execute is yielded; when no node was created GetNodeEvent
            // returns null and Setup is skipped.
            INodeDungeonEventDoor nodeEventDoor = GetNodeEvent();
            if (nodeEventDoor != null)
            {
                nodeEventDoor.Setup(room1, room2);
            }
        }

        protected override NodeDungeonEventDoor AddEvent()
        {
            return map.AddEventDoor<NodeDungeonEventDoor>(dungeonEvent, roomPosition, position);
        }
    }
}
