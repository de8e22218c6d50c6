/*
 * Marks the player's mission intro as seen by setting missionIntroSeen in its data; this effect
 * never resets it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerMissionIntroSeen : GameEffectItem<NodePlayer> {
        public GameEffectNodePlayerMissionIntroSeen(NodePlayer nodePlayer) : base(nodePlayer) { }

        public override void Apply() {
            item.data.missionIntroSeen = true;
        }
    }
}
