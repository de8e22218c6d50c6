/*
 * Makes the captured room the current BattleManager.room when Apply runs.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectSetRoom : GameEffect
    {
        private readonly Room room;

        public GameEffectSetRoom(Room room)
        {
            this.room = room;
        }

        public override void Apply()
        {
            BattleManager.room = room;
        }
    }
}
