/*
 * Shows a go-to-position-all-units objective title while the camera frames the target areas.
 * Execute collects the grid node positions of every area trigger. If any exist, it activates the
 * objective and starts a multi-point camera view, then runs the base title sequence. After that it
 * ends the view and deactivates the objective.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Actions;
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
    public class TaskBattleObjectiveGoToPositionAllUnitsTitleShow : TaskBattleObjectiveTitleShow
    {
        ObjectiveGoToPositionAllUnits objective;

        public TaskBattleObjectiveGoToPositionAllUnitsTitleShow(ObjectiveGoToPositionAllUnits objective) : base(objective)
        {
            this.objective = objective;
        }

        public override IEnumerator Execute()
        {
            var centerPoints = new List<Vector3>();
            // A null trigger list and null triggers are skipped, so an objective without areas
            // still shows its title.
            if (objective.GetAreaTriggers() != null)
            {
                foreach (var areaTrigger in objective.GetAreaTriggers())
                {
                    if (areaTrigger == null) continue;
                    foreach (var gridNode in areaTrigger.GetGridNodes())
                    {
                        centerPoints.Add(gridNode.Position);
                    }
                }
            }
            // The block after the title uses the same test, so the activate and Start steps are
            // always paired with End and deactivate.
            if (centerPoints.Count > 0)
            {
                AddAction(new ActionBattleObjectiveGoToPositionAllUnitsActive(objective));                
                AppendStep(new StepCameraCenterViewPointsStart(Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera, centerPoints));
            }

            yield return base.Execute();

            if (centerPoints.Count > 0)
            {
                AppendStep(new StepCameraCenterViewPointsEnd(Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera));
                AddAction(new ActionBattleObjectiveGoToPositionAllUnitsDeactive(objective));
            }
        }
    }
}
