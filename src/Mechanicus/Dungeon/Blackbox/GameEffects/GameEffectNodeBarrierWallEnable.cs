/*
 * Enables a barrier wall by setting isEnable to true in its data, the reverse of the disable
 * effect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeBarrierWallEnable : GameEffectItem<NodeBarrierWall> {
        public GameEffectNodeBarrierWallEnable(NodeBarrierWall node) : base(node) { }

        public override void Apply() {
            item.data.isEnable = true;
        }
    }
}
