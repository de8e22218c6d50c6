/*
 * Faction-wide counterpart of the node buff slot: it carries a faction, a player buff and a round
 * count. It has no node to resolve on load, and it returns its end task only once executions plus
 * the offset reach nbRound.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityTimelineBuffPlayer : TurnEntity
    {
        public readonly Faction.TYPE faction;
        public readonly BuffPlayer buff;
        public readonly int nbRound;

        public TurnEntityTimelineBuffPlayer(Faction.TYPE faction, BuffPlayer buff, int initiative, int nbRound) : base(initiative)
        {
            this.faction = faction;
            this.buff    = buff;
            this.nbRound = nbRound;
        }

        protected override bool CanExecute(int offsetExecution)
        {
            int executionNb = nbExecuted + offsetExecution;

            // With nbRound 0 the check passes from the first call, so the end task is available at
            // once.
            if (executionNb >= nbRound)
                return true;

            return false;
        }

        protected override Task GetTaskBegin()
        {
            return null;
        }

        protected override Task GetTask()
        {
            return null;
        }

        protected override Task GetTaskEnd()
        {
            return new TaskBattleTurnEntityTimelineBuffPlayer(this);
        }

        protected override bool DisplayInTimeline()
        {
            return false;
        }
    }
}
