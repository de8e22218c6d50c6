/*
 * Disables a barrier wall by setting isEnable to false in its data; the enable effect sets it back
 * to true.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeBarrierWallDisable : GameEffectItem<NodeBarrierWall> {
        public GameEffectNodeBarrierWallDisable(NodeBarrierWall node) : base(node) { }

        public override void Apply() {
            item.data.isEnable = false;
        }
    }
}
