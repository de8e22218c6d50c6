/*
 * Marks a NodeNecronDestroyerHeavy's weapon as unloaded by setting isWeaponLoaded to false,
 * reversing the load effect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDestroyerHeavyWeaponUnload : GameEffectItem<NodeNecronDestroyerHeavy> {
        public GameEffectNodeNecronDestroyerHeavyWeaponUnload(NodeNecronDestroyerHeavy nodeNecronDestroyerHeavy) : base(nodeNecronDestroyerHeavy) { }

        public override void Apply() {
            item.data.isWeaponLoaded = false;
        }
    }
}
