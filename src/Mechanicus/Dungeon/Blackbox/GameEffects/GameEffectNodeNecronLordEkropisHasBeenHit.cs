/*
 * Records that a NodeNecronLordEkropis has been hit by setting hasBeenHit in its data; this effect
 * never clears it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordEkropisHasBeenHit : GameEffectItem<NodeNecronLordEkropis> {
        public GameEffectNodeNecronLordEkropisHasBeenHit(NodeNecronLordEkropis nodeNecronLordEkropis) : base(nodeNecronLordEkropis) { }
    
        public override void Apply() {
            item.data.hasBeenHit = true;
        }
    }
}
