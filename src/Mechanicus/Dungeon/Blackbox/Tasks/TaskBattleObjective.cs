/*
 * Base class for tasks that act on one battle objective of a given ObjectiveBattle subtype,
 * keeping it in a protected field for subclasses to read.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using I2.Loc;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskBattleObjective<T> : Task
        where T : ObjectiveBattle
    {
        protected T objective;

        protected TaskBattleObjective(T objective)
        {
            this.objective = objective;
        }

        /// <summary>
        /// By default this does nothing and ends at once; subclasses override it to add their own
        /// actions or steps.
        /// </summary>
        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
