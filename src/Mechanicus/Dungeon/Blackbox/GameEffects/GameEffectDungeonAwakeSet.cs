/*
 * Sets the dungeon awake gauge to the value captured at construction through SetAwakeValue, rather
 * than adding to or subtracting from it.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonAwakeSet : GameEffect
    {
        private int awakeLevel;

        public GameEffectDungeonAwakeSet(int awakeLevel)
        {
            this.awakeLevel = awakeLevel;
        }

        public override void Apply()
        {
            DungeonManager.dungeonAwakeGauge.SetAwakeValue(awakeLevel);
        }
    }
}
