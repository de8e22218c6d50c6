/*
 * Sets the battle data's state to the BattleManager.STATE value fixed at construction, so applying
 * it later still writes that same state.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleStateSet : GameEffectItem<BattleData>
    {
        private BattleManager.STATE state;

        public GameEffectBattleStateSet(BattleData battleData, BattleManager.STATE state) : base(battleData)
        {
            this.state = state;
        }

        public override void Apply()
        {
            item.state = state;
        }
    }
}
