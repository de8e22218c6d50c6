/*
 * Adds one to an interactive node's NbFullTurnSinceAwake each time it is applied; for example, a
 * count of 2 becomes 3.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeInteractiveIncreaseFullTurn : GameEffectItem<INodeInteractive> {
        public GameEffectINodeInteractiveIncreaseFullTurn(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void Apply() {
            item.NbFullTurnSinceAwake += 1;
        }
    }
}
