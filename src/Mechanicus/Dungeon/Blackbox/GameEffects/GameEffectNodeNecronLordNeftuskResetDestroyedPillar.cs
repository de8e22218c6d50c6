/*
 * Calls ResetNeftuskPillar on a NodeNecronLordNeftusk's data when applied, the counterpart to the
 * effect that adds destroyed pillars.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordNeftuskResetDestroyedPillar : GameEffectItem<NodeNecronLordNeftusk> {
        public GameEffectNodeNecronLordNeftuskResetDestroyedPillar(NodeNecronLordNeftusk nodeNecronLordNeftusk) : base(nodeNecronLordNeftusk) { }
        
        public override void Apply() {
            item.data.ResetNeftuskPillar();
        }
    }
}
