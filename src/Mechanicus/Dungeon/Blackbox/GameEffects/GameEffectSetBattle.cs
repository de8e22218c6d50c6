/*
 * Makes the captured battle data the current BattleManager.battleData when Apply runs, replacing
 * whatever battle data was there.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectSetBattle : GameEffect
    {
        private readonly BattleData battleData;

        public GameEffectSetBattle(BattleData battleData)
        {
            this.battleData = battleData;
        }

        public override void Apply()
        {
            BattleManager.battleData = battleData;
        }
    }
}
