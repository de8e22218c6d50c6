/*
 * Sets a pointer node's grid position in game state only; unlike adding a pointer to a map, no
 * step moves its world position here.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeDungeonPointerSetPosition : ActionItem<NodeDungeonPointer>
    {
        private Vector2 gridPosition;

        public ActionNodeDungeonPointerSetPosition(NodeDungeonPointer node, Vector2 gridPosition) : base(node)
        {
            this.gridPosition = gridPosition;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeDungeonPointerSetPosition(item, gridPosition));
        }

        public override void ManageSteps()
        {
        }
    }
}
