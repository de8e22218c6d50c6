/*
 * Stores the captured Mission in DungeonManager.mission when applied, replacing any mission set
 * there before; no player node is involved.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerMissionSet : GameEffectItem<Mission> {
        public GameEffectNodePlayerMissionSet(Mission mission) : base(mission) { }

        public override void Apply() {
            DungeonManager.mission = item;
        }
    }
}
