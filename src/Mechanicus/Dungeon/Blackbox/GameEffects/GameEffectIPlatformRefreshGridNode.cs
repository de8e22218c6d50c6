/*
 * Rebuilds the grid nodes a platform covers: it empties the collection, then looks up each
 * coordinate plus the offset on the 1x1 grid, e.g. offset (2,0,0) and coordinate (1,0,0) give
 * (3,0,0).
 */
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectIPlatformRefreshGridNode : GameEffectItem<IPlatform> {
        private Vector3 offset;

        public GameEffectIPlatformRefreshGridNode(IPlatform platform, Vector3 offset) : base(platform) {
            this.offset = offset;
        }

        public override void Apply() {
            item.GetGridNodes().Clear();

            foreach (var coord in item.GetCoordinates()) {
                var node = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(offset + coord);
                // Coordinates with no node are skipped, so the collection can end smaller than the
                // coordinate count.
                if (node == null) {
                    continue;
                }
                item.GetGridNodes().Add(node);
            }
        }
    }
}
