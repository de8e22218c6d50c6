/*
 * Passes the captured dungeon modifier and awake level to DungeonManager.SetDungeonModifier when
 * Apply runs; the effect does nothing else.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonAwakeAddModifier : GameEffectItem<DungeonModifier>
    {
        private AWAKE_LEVEL level;

        public GameEffectDungeonAwakeAddModifier(DungeonModifier dungeonModifier, AWAKE_LEVEL level) : base(dungeonModifier)
        {
            this.level = level;
        }

        public override void Apply()
        {
            DungeonManager.SetDungeonModifier(item, level);
        }
    }
}
