/*
 * Marks a NodeNecronDestroyer's weapon as unloaded by setting isWeaponLoaded to false, reversing
 * the load effect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDestroyerWeaponUnload : GameEffectItem<NodeNecronDestroyer> {
        public GameEffectNodeNecronDestroyerWeaponUnload(NodeNecronDestroyer nodeNecronDestroyer) : base(nodeNecronDestroyer) { }

        public override void Apply() {
            item.data.isWeaponLoaded = false;
        }
    }
}
