/*
 * Decides whether the exploration has been won and passes that verdict to a routine supplied by
 * the caller. Execute asks CheckVictory, then, when a callback is set, yields the routine it
 * returns for true or false; with no callback it ends without doing anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Missions;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploCheckEnd : Task
    {
        private Func<bool, IEnumerator> onEnded;

        public TaskExploCheckEnd(Func<bool, IEnumerator> onEnded)
        {
            this.onEnded = onEnded;
        }

        public override IEnumerator Execute()
        {
            if (CheckVictory())
            {
                if (onEnded != null)
                {
                    yield return onEnded(true);
                }
                yield break;
            }
            else
            {
                if (onEnded != null)
                {
                    yield return onEnded(false);
                }
                yield break;
            }
        }

        private bool CheckVictory()
        {
            // Victory depends only on the mission's primary objective being in the SUCCESS state;
            // any other state counts as not won.
            if (DungeonManager.mission.primaryObjective.GetObjective().GetState() == Objective.STATE.SUCCESS)
            {
                return true;
            }

            return false;
        }
    }
}
