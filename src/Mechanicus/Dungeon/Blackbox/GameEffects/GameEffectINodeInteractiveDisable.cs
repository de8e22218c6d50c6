/*
 * Disables an interactive node by setting its Disable flag to true; the enable effect sets the
 * same flag back to false.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeInteractiveDisable : GameEffectItem<INodeInteractive> {
        public GameEffectINodeInteractiveDisable(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void Apply() {
            item.Disable = true;
        }
    }
}
