/*
 * Raises the dungeon awake gauge by the count captured at construction through IncreaseAwakeValue
 * when Apply runs.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonAwakeIncrease : GameEffect
    {
        private int nb;

        public GameEffectDungeonAwakeIncrease(int nb)
        {
            this.nb = nb;
        }

        public override void Apply()
        {
            DungeonManager.dungeonAwakeGauge.IncreaseAwakeValue(nb);
        }
    }
}
