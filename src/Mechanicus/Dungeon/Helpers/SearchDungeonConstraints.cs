/*
 * The awakening gauge counts as active unless a current mission exists and disables it; with no
 * mission it is active.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.UI;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchDungeonConstraints
    {
        public static bool AwakeningGaugeActive()
        {
            if (DungeonManager.mission != null && DungeonManager.mission.disableAwakeningGauge)
            {
                return false;
            }

            return true;
        }
    }
}
