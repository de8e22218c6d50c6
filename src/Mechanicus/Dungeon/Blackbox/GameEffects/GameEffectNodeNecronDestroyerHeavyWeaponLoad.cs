/*
 * Marks a NodeNecronDestroyerHeavy's weapon as loaded by setting isWeaponLoaded to true; the
 * unload effect sets it false.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDestroyerHeavyWeaponLoad : GameEffectItem<NodeNecronDestroyerHeavy> {
        public GameEffectNodeNecronDestroyerHeavyWeaponLoad(NodeNecronDestroyerHeavy nodeNecronDestroyerHeavy) : base(nodeNecronDestroyerHeavy) { }
    
        public override void Apply() {
            item.data.isWeaponLoaded = true;
        }
    }
}
