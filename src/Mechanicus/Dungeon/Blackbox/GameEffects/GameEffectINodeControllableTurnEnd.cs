/*
 * Marks a controllable node's turn as ended by calling SetEndedTurn(true) on it; the turn reset
 * effect passes false instead.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeControllableTurnEnd : GameEffectItem<INodeControllable> {
        public GameEffectINodeControllableTurnEnd(INodeControllable nodeControllable) : base(nodeControllable) { }

        public override void Apply() {
            item.SetEndedTurn(true);
        }
    }
}
