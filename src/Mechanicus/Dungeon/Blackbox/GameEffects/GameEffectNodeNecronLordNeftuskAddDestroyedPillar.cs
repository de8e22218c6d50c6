/*
 * Passes the captured NodeNeftuskPillar to AddNeftuskPillar on a NodeNecronLordNeftusk's data.
 * Apply makes no duplicate check of its own, and the reset effect calls ResetNeftuskPillar.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordNeftuskAddDestroyedPillar : GameEffectItem<NodeNecronLordNeftusk> {
        private readonly NodeNeftuskPillar pillar;

        public GameEffectNodeNecronLordNeftuskAddDestroyedPillar(NodeNecronLordNeftusk nodeNecronLordNeftusk, NodeNeftuskPillar pillar) : base(nodeNecronLordNeftusk) {
            this.pillar = pillar;
        }

        public override void Apply() {
            item.data.AddNeftuskPillar(pillar);
        }
    }
}
