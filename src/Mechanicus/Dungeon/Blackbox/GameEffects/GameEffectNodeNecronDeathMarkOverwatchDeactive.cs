/*
 * Ends overwatch on a NodeNecronDeathMark: it clears the overwatch flag in its data first, then
 * calls DeactiveOverwatchArea on the node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDeathMarkOverwatchDeactive : GameEffectItem<NodeNecronDeathMark> {
        public GameEffectNodeNecronDeathMarkOverwatchDeactive(NodeNecronDeathMark nodeNecronDeathMark) : base(nodeNecronDeathMark) { }

        public override void Apply() {
            item.data.overwatch = false;
            item.DeactiveOverwatchArea();
        }
    }
}
