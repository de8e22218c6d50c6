/*
 * Spawns a plain dungeon event by passing the event and room position to the map's generic
 * AddEvent; naming and initialization come from the base Execute.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploSpawnEventDefault : TaskExploSpawnEvent<INodeDungeonEvent>
    {
        public TaskExploSpawnEventDefault(Map map, DungeonEvent dungeonEvent, Vector2 roomPosition, Vector2? position = null) : base(map, dungeonEvent, roomPosition)
        {
        }

        protected override INodeDungeonEvent AddEvent()
        {
            return map.AddEvent<INodeDungeonEvent>(dungeonEvent, roomPosition);
        }
    }
}
