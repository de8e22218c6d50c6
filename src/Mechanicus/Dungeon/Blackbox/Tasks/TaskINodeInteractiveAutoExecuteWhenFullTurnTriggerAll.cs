/*
 * Runs the interactive nodes that are due at the end of a full turn. Execute first adds a
 * full-turn increase action for every active node that can execute, then hands over to the
 * two-pass trigger flow. Which nodes fire is decided in GetNodeInteractives, from the current turn
 * number and each node's full-turn counter. The factory is queried twice, once for the increase
 * actions and once for the selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{

    public class TaskINodeInteractiveAutoExecuteWhenFullTurnTriggerAll
    : TaskINodeInteractiveExecuteTriggerAll
    {
        public TaskINodeInteractiveAutoExecuteWhenFullTurnTriggerAll()
        { }

        /// <summary>
        /// The increase actions are recorded before base.Execute enumerates GetNodeInteractives, so
        /// they come ahead of any execution actions.
        /// </summary>
        public override IEnumerator Execute()
        {
            foreach (INodeInteractive nodeInteractive in SearchINodeInteractiveFactory.GetAllActiveCanExecute())
            {
                AddAction(new ActionINodeInteractiveIncreaseFullTurn(nodeInteractive));
            }
            yield return base.Execute();
        }

        /// <summary>
        /// A lazy iterator. Turn number and counters are read when the base class enumerates it,
        /// not when it is called.
        /// </summary>
        protected override IEnumerable<INodeInteractive> GetNodeInteractives()
        {
            foreach (INodeInteractive nodeInteractive in SearchINodeInteractiveFactory.GetAllActiveCanExecute())
            {
                IEnumerable<int> specificTurns = nodeInteractive.GetAutoExecuteAtTurns();
                // An explicit turn list wins. A node whose list holds the current turn fires even
                // if its periodic rule would not match. A non-null list without the current turn
                // falls through to the periodic rule.
                if (specificTurns != null && specificTurns.Contains(BattleManager.TurnManager.GetTurnNumber()))
                {
                    yield return nodeInteractive;
                }
                else if(nodeInteractive.GetAutoExecuteEveryXTurn() > 0)
                {
                    // Fires when the counter is a multiple of the period. For example, with a
                    // period of 3, counters 0, 3 and 6 match and 1, 2, 4 and 5 do not. A period of
                    // zero or less disables this rule, which also keeps the modulo from dividing
                    // by zero.
                    if (nodeInteractive.NbFullTurnSinceAwake % nodeInteractive.GetAutoExecuteEveryXTurn() == 0)
                    {
                        yield return nodeInteractive;
                    }
                }
            }
        }

        protected override Task GetTaskExecuteFirstPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, true);
        }
        
        protected override Task GetTaskExecuteSecondPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, false);
        }

        /// <summary>
        /// No extra action per node here, unlike the enter-room variant.
        /// </summary>
        protected override IEnumerator BeforeExecute(INodeInteractive nodeInteractive)
        {
            yield break;
        }
    }
}
