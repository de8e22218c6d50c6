/*
 * Marks a NodeNecronProps as scanned by setting isScanned in its data; this effect never clears
 * the flag.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronPropsScan : GameEffectItem<NodeNecronProps> {
        public GameEffectNodeNecronPropsScan(NodeNecronProps nodeNecronProps) : base(nodeNecronProps) { }

        public override void Apply() {
            item.data.isScanned = true;
        }
    }
}
