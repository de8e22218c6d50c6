/*
 * Adds a pointer node to a map's Mechanicus pointers and places it. It handles two positions: a
 * grid position written to game state by an effect, and a world position applied to the pointer's
 * visual by a step.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionMapPointerAdd : ActionItem<Map>
    {
        private NodeDungeonPointer node;
        private Vector2            gridPosition;
        private Vector3            position;

        public ActionMapPointerAdd(Map map, NodeDungeonPointer node, Vector2 gridPosition, Vector3 position) : base(map)
        {
            this.node         = node;
            this.gridPosition = gridPosition;
            this.position     = position;
        }

        public override void ManageGameEffects()
        {
            // The pointer is added to the map before its grid position is set.
            Apply(new GameEffectMapMechanicusPointerAdd(item, node));
            Apply(new GameEffectNodeDungeonPointerSetPosition(node, gridPosition));
        }

        public override void ManageSteps()
        {
           AppendStep(new StepNodeDungeonPointerSetPosition(node, position));
        }
    }
}
