/*
 * Shows a go-to-position objective's title while the camera frames what matters. It gathers the
 * positions of every grid node in the remaining area triggers, plus the centres of the active,
 * living techpriests. If there are any points, the objective is activated and the camera centred
 * on them before the base title steps run. Afterwards the camera view is ended and the objective
 * deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.PathFinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveGoToPositionTitleShow : TaskBattleObjectiveTitleShow
    {
        /// <summary>
        /// Kept with its concrete type so that GetRemainingAreaTriggers can be called on it.
        /// </summary>
        private readonly ObjectiveGoToPosition objective;

        public TaskBattleObjectiveGoToPositionTitleShow(ObjectiveGoToPosition objective) : base(objective)
        {
            this.objective = objective;
        }

        public override IEnumerator Execute()
        {
            List<Vector3> centerPoints = new List<Vector3>();
            foreach (IAreaTrigger areaTrigger in objective.GetRemainingAreaTriggers())
            {
                foreach (GridNode gridNode in areaTrigger.GetGridNodes())
                {
                    centerPoints.Add(gridNode.Position);
                }
            }

            foreach (NodeTechpriest nodeTechpriest in SearchINodeControllableFactory.GetAllTechpriestsActiveAlive())
            {
                centerPoints.Add(((INode)nodeTechpriest).GetCenterPosition());
            }

            // The start steps and the end steps are guarded by the same count. This pairs each
            // camera start with an end, and each activation with a deactivation.
            if (centerPoints.Count > 0)
            {
                AddAction(new ActionBattleObjectiveGoToPositionActive(objective));
                AppendStep(new StepCameraCenterViewPointsStart(BattleManager.engine3D.containerCamera, centerPoints, 10f));
            }

            yield return base.Execute();

            if (centerPoints.Count > 0)
            {
                AppendStep(new StepCameraCenterViewPointsEnd(BattleManager.engine3D.containerCamera));
                AddAction(new ActionBattleObjectiveGoToPositionDeactive(objective));
            }
        }
    }
}
