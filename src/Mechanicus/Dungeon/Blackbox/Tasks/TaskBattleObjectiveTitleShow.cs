/*
 * Base for objective title tasks: it appends a title step lasting 4f, then a wait of
 * GetDuration(). Subclasses place their own setup and cleanup steps around a call to this Execute.
 */
using System.Collections;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskBattleObjectiveTitleShow : TaskItem<ObjectiveBattle>
    {
        protected TaskBattleObjectiveTitleShow(ObjectiveBattle objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            AppendStep(new StepUIObjectiveTitleShow(item, 4f));
            AppendStep(new StepWait(GetDuration()));
            yield break;
        }

        /// <summary>
        /// Overriding this changes only the wait; the title step keeps its fixed 4f.
        /// </summary>
        protected virtual float GetDuration()
        {
            return 4f;
        }
    }
}
