/*
 * Sets isActivated to true in a NodeNecronLordUbjao's data when applied; this effect only ever
 * turns the flag on.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordUbjaoActivation : GameEffectItem<NodeNecronLordUbjao> {
        public GameEffectNodeNecronLordUbjaoActivation(NodeNecronLordUbjao nodeNecronLordUbjao) : base(nodeNecronLordUbjao) { }

        public override void Apply() {
            item.data.isActivated = true;
        }
    }
}
