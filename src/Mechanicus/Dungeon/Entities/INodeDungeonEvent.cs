/*
 * A dungeon event node that is set up from an event, its glyphs, a room position and an objective,
 * each of which can be read back. It holds untyped data, a dialog, and started and ended flags,
 * and yields tasks to show it at a given scale and to hide it.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeDungeonEvent
    {
        object Data { get; set; }

        GameObject GetGameObject();

        Node GetNode();

        void Setup(DungeonEvent dungeonEvent, IEnumerable<Glyph> glyphs, Vector2 roomPosition, Objective objective);

        Objective GetObjective();

        DungeonEventDialog EventDialog { get; set; }

        bool IsStarted { get; set; }

        bool IsEnded { get; set; }

        Vector2 GetRoom();

        DungeonEvent GetDungeonEvent();
        
        IEnumerable<Glyph> GetGlyphs();

        Task GetTaskShow(float scale);

        Task GetTaskHide();
    }
}
