/*
 * Marks a NodeNecronDestroyer's weapon as loaded by setting isWeaponLoaded to true; the unload
 * effect clears it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDestroyerWeaponLoad : GameEffectItem<NodeNecronDestroyer> {
        public GameEffectNodeNecronDestroyerWeaponLoad(NodeNecronDestroyer nodeNecronDestroyer) : base(nodeNecronDestroyer) { }
    
        public override void Apply() {
            item.data.isWeaponLoaded = true;
        }
    }
}
