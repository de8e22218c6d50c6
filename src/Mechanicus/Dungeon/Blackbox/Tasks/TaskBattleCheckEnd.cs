/*
 * Decides, after the objectives are checked and refreshed, whether the battle has ended, and
 * reports the outcome through an optional callback. Victory requires every battle objective to be
 * in the SUCCESS state. Defeat is declared when no techpriests remain. The callback receives true
 * in both ending cases and false when play continues.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleCheckEnd : Task
    {
        /// Variables - Private
        private Func<bool, IEnumerator> onEnded;
        bool isVictory;

        /// Constructors
        public TaskBattleCheckEnd(Func<bool, IEnumerator> onEnded)
        {
            this.onEnded = onEnded;
        }

        /// Methods - Public
        public override IEnumerator Execute()
        {
            yield return Execute(new TaskBattleObjectivesCheck(true));
            yield return Execute(new TaskBattleObjectivesRefresh());

            // Victory
            if (CheckVictory())
            {
                yield return Execute(new TaskBattleVictory());

                if (onEnded != null)
                    yield return onEnded(true);

                yield break;
            }

            // Defeat
            if (!SearchBattleConstraints.HasTechpriests())
            {
                yield return Execute(new TaskBattleDefeat());

                if (onEnded != null)
                    yield return onEnded(true);
                
                yield break;
            }

            // Reached only when neither victory nor defeat applied, so callers can tell that the
            // battle goes on.
            if (onEnded != null)
                yield return onEnded(false);
        }

        /// Methods - Private
        private bool CheckVictory()
        {
            // An empty objective list counts as victory, because the loop returns true without
            // testing anything.
            foreach (ObjectiveBattle objective in BattleManager.room.template.data.objectives)
            {
                if (objective.GetState() != Objective.STATE.SUCCESS)
                    return false;
            }
            return true;
        }
    }
}
