/*
 * Sets isActivated to true in a NodeNecronLordMhelob's data when applied; this effect only ever
 * turns the flag on.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordMhelobActivation : GameEffectItem<NodeNecronLordMhelob> {
        public GameEffectNodeNecronLordMhelobActivation(NodeNecronLordMhelob nodeNecronLordMhelob) : base(nodeNecronLordMhelob) { }

        public override void Apply() {
            item.data.isActivated = true;
        }
    }
}
