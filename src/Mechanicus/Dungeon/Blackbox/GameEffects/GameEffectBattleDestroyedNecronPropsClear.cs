/*
 * Asks BattleManager to clear its destroyed props when Apply runs; it needs no target.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleDestroyedNecronPropsClear : GameEffect
    {
        public override void Apply()
        {
            BattleManager.ClearDestroyedProps();
        }
    }
}
