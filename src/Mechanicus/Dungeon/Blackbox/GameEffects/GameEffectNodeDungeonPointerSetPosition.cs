/*
 * Moves a dungeon pointer by writing the two-dimensional grid position captured at construction
 * into its data's position; the old position is replaced, not offset.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeDungeonPointerSetPosition : GameEffectItem<NodeDungeonPointer> {
        private Vector2 gridPosition;
        
        public GameEffectNodeDungeonPointerSetPosition(NodeDungeonPointer node, Vector2 gridPosition) : base(node) {
            this.gridPosition = gridPosition;
        }

        public override void Apply() {
            item.data.position = gridPosition;
        }
    }
}
