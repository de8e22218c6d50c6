/*
 * System slot that runs the reinforcement task when allowed. CanExecute refuses it while a Ctan
 * node exists but is not activated, on the first execution, and when no Mechanicus node is
 * playable, out of battle and alive.
 */
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityReinforcement : TurnEntity
    {
        public TurnEntityReinforcement() : base(int.MaxValue - 2000) { }

        protected override bool CanExecute(int offsetExecution)
        {
            NodeNecronCtan ctan = SearchINodeDestroyableFactory.GetNodeCtan();
            if (ctan != null && !ctan.data.isActivated)
                return false;

            // Example: with 1 execution done and an offset of 0 this is 1, which passes the
            // first-turn check below.
            int executionNb = nbExecuted + offsetExecution;

            if (executionNb == 0) // Skip first battle turn
                return false;
            
            if ((executionNb + 1) % 1 != 0) 
                return false;

            int nodeNb = DungeonManager.GetMechanicusPlayableNotInBattleNotDead().Count();
            if (nodeNb <= 0)
                return false;

            return true;
        }

        protected override Task GetTaskBegin()
        {
            return null;
        }

        protected override Task GetTask()
        {
            return new TaskBattleTurnEntityReinforcement(this);
        }

        protected override Task GetTaskEnd()
        {
            return null;
        }
    }
}
