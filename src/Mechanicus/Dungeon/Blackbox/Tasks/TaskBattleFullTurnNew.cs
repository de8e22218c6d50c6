/*
 * Creates a new full turn in the turn manager, then awaits the execution of each barrier wall
 * whose data asks for auto-execution and which is currently active.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleFullTurnNew : Task
    {
        /// Methods - Public
        public override IEnumerator Execute()
        {
            /// Create new full turn
            BattleManager.TurnManager.CreateTurn();

            foreach (NodeBarrierWall nodeBarrierWall in SearchNodeBarrierWallFactory.GetAll())
            {
                if (nodeBarrierWall.data.autoExecute && ((INodeInteractive)nodeBarrierWall).IsActive())
                {
                    yield return Execute(new TaskINodeInteractiveExecute(nodeBarrierWall, false));
                }
            }
        }
    }
}
