/*
 * Title-show task for a battle objective with no custom presentation. It passes the objective to
 * the base class and adds no steps of its own.
 */
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveDefaultTitleShow : TaskBattleObjectiveTitleShow
    {
        public TaskBattleObjectiveDefaultTitleShow(ObjectiveBattle objective) : base(objective) { }
    }
}
