/*
 * Closes a full turn. It ends the full-turn state of every active buffable, then ends the battle
 * turn of the Mechanicus node followed by the Necron node. Last, it raises the static OnExecute
 * event.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleFullTurnEnd : Task
    {
        /// Events
        public static event Action OnExecute;

        /// Methods - Public
        public override IEnumerator Execute()
        {
            /// End buff
            foreach (INodeBuffable nodeBuffable in SearchINodeBuffableFactory.GetAllActive())
            {
                yield return Execute(new TaskINodeBuffableEndFullTurn(nodeBuffable));
            }

            /// End controllables
            yield return Execute(new TaskNodeBattleTurnEnd(DungeonManager.GetMechanicus().Node));
            yield return Execute(new TaskNodeBattleTurnEnd(DungeonManager.GetNecron().Node));

            if (OnExecute != null)
                OnExecute();
            yield break;
        }
    }
}
