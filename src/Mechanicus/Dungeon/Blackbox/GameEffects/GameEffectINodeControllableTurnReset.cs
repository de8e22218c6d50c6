/*
 * Starts a controllable node's turn afresh: it first clears the ended-turn flag, then calls
 * ResetAction, undoing what the turn-end effect set.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeControllableTurnReset : GameEffectItem<INodeControllable> {
        public GameEffectINodeControllableTurnReset(INodeControllable nodeControllable) : base(nodeControllable) { }

        public override void Apply() {
            item.SetEndedTurn(false);
            item.ResetAction();
        }
    }
}
