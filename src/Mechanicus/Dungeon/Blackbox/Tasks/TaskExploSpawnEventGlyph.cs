/*
 * Spawns a glyph event. It hands the map the event, the glyph collection given at construction and
 * the room position, and relies on the base Execute for naming and initialization.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploSpawnEventGlyph : TaskExploSpawnEvent<INodeDungeonEvent>
    {
        private readonly IEnumerable<Glyph> glyphs;

        public TaskExploSpawnEventGlyph(Map map, DungeonEvent dungeonEvent, IEnumerable<Glyph> glyphs, Vector2 roomPosition, Vector2? position = null) : base(map, dungeonEvent, roomPosition)
        {
            this.glyphs = glyphs;
        }

        protected override INodeDungeonEvent AddEvent()
        {
            return map.AddEventGlyph<INodeDungeonEvent>(dungeonEvent, glyphs, roomPosition);
        }
    }
}
