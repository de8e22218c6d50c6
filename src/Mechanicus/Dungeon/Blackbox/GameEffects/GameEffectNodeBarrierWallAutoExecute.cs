/*
 * Turns on autoExecute for a barrier wall and stores the current turn in nbTurnWhenLastEnable only
 * while that is null; e.g. a stored 4 stays 4 on turn 7.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeBarrierWallAutoExecute : GameEffectItem<NodeBarrierWall> {
        public GameEffectNodeBarrierWallAutoExecute(NodeBarrierWall node) : base(node) { }

        public override void Apply() {
            item.data.autoExecute = true;
            if (!item.data.nbTurnWhenLastEnable.HasValue) {
                item.data.nbTurnWhenLastEnable = BattleManager.TurnManager.GetTurnNumber();
            }
        }
    }
}
