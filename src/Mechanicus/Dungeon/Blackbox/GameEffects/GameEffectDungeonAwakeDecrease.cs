/*
 * Lowers the dungeon awake gauge by the count captured at construction through DecreaseAwakeValue
 * when Apply runs.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonAwakeDecrease : GameEffect
    {
        private int nb;

        public GameEffectDungeonAwakeDecrease(int nb)
        {
            this.nb = nb;
        }

        public override void Apply()
        {
            DungeonManager.dungeonAwakeGauge.DecreaseAwakeValue(nb);
        }
    }
}
