/*
 * Writes the boolean captured at construction into a NodeNecronProps' isDisable flag, so one
 * effect type both disables the props and, with false, enables them again.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronPropsDisable : GameEffectItem<NodeNecronProps> {
        private readonly bool value;

        public GameEffectNodeNecronPropsDisable(NodeNecronProps nodeNecronProps, bool value) : base(nodeNecronProps) {
            this.value = value;
        }

        public override void Apply() {
            item.data.isDisable = value;
        }
    }
}
