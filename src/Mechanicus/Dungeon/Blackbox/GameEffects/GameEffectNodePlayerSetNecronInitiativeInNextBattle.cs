/*
 * Stores an initiative value for the player node as a deferred effect. Apply overwrites
 * necronInitiativeInNextBattle with that value; it does not add to the current value.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerSetNecronInitiativeInNextBattle : GameEffectItem<NodePlayer>
    {
        private int value;

        public GameEffectNodePlayerSetNecronInitiativeInNextBattle(NodePlayer nodePlayer, int value) : base(nodePlayer)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.data.necronInitiativeInNextBattle = value;
        }
    }
}
