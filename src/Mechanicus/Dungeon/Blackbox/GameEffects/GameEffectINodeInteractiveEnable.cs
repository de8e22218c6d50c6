/*
 * Enables an interactive node by setting its Disable flag to false, reversing the disable effect
 * that sets it to true.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeInteractiveEnable : GameEffectItem<INodeInteractive> {
        public GameEffectINodeInteractiveEnable(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void Apply() {
            item.Disable = false;
        }
    }
}
