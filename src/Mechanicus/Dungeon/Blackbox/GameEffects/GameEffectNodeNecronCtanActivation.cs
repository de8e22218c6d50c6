/*
 * Sets a NodeNecronCtan's isActivated flag to true in its data; this effect only ever turns the
 * flag on.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronCtanActivation : GameEffectItem<NodeNecronCtan> {
        public GameEffectNodeNecronCtanActivation(NodeNecronCtan node) : base(node) { }

        public override void Apply() {
            item.data.isActivated = true;
        }
    }
}
