/*
 * Marks the player's mission as ended by setting missionEnded to true in its data.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerMissionEnded : GameEffectItem<NodePlayer> {
        public GameEffectNodePlayerMissionEnded(NodePlayer nodePlayer) : base(nodePlayer) { }

        public override void Apply() {
            item.data.missionEnded = true;
        }
    }
}
