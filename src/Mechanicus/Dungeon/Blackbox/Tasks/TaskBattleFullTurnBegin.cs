/*
 * Opens a new full turn. It first runs TaskBattleFullTurnNew, which creates the turn and runs
 * auto-executing barrier walls. It then begins the battle turn for the Mechanicus node and then
 * the Necron node. Finally it executes the interactives that trigger on a full turn. Each step is
 * awaited, so this order is fixed.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleFullTurnBegin : Task
    {
        /// Methods - Public
        public override IEnumerator Execute()
        {
            // Runs first, so the new turn exists before either side's turn begins.
            yield return Execute(new TaskBattleFullTurnNew());

            /// Begin controllables
            yield return Execute(new TaskNodeBattleTurnBegin(DungeonManager.GetMechanicus().Node));
            yield return Execute(new TaskNodeBattleTurnBegin(DungeonManager.GetNecron().Node));

            yield return FullTurn();
        }

        /// Methods - Private
        private IEnumerator FullTurn()
        {
            yield return TriggerInteractive();
        }

        private IEnumerator TriggerInteractive()
        {
            /// Execute interactives when full turn trigger
            TaskINodeInteractiveAutoExecuteWhenFullTurnTriggerAll task = new TaskINodeInteractiveAutoExecuteWhenFullTurnTriggerAll();
            foreach (INodeInteractive nodeInteractive in task.GetAvailableNodeInteractives())
            {
            }
            // The task chooses and runs the interactives itself.
            yield return Execute(task);
        }
    }
}
