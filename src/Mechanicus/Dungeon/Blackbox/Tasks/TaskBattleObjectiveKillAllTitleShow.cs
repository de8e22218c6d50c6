/*
 * Shows the kill-all objective's title while highlighting each remaining enemy. Before the base
 * title and wait steps, the camera frames the enemies, and each enemy is selected and given a name
 * label. After those steps, the labels are hidden, the selections cleared and any multi-point
 * camera view ended. The enemy list is fetched once, so both phases act on the same units.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveKillAllTitleShow : TaskBattleObjectiveTitleShow
    {
        public TaskBattleObjectiveKillAllTitleShow(ObjectiveKillAllEnemies objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            List<Vector3> centerPoints = new List<Vector3>();
            IList<INodeControllable> enemies = SearchBattleConstraints.GetRemainingEnemies();
            foreach (INodeControllable enemy in enemies)
            {
                centerPoints.Add(enemy.GetCenterPosition());
            }

            if (enemies.Count > 0)
            {
                // With one enemy, the camera centres on its point with 2f instead of fitting
                // several points with 10f. The single StepCameraCenter gets no matching end step.
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsStart(BattleManager.engine3D.containerCamera, centerPoints, 10f));
                }
                else
                {
                    AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, centerPoints[0], 2f));
                }

                foreach (INodeControllable enemy in enemies)
                {
                    // Only destroyable enemies get a name label, so only they get the force-hide
                    // step later.
                    if (enemy is INodeDestroyable nodeDestroyable)
                    {
                        AppendStep(new StepHUDINodeTextInfoShow(enemy).SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard));
                    }
                    AppendStep(new StepHUDINodeSelect(enemy));
                }
            }

            yield return base.Execute();

            if (enemies.Count > 0)
            {
                foreach (INodeControllable enemy in enemies)
                {
                    if (enemy is INodeDestroyable)
                    {
                        AppendStep(new StepHUDINodeTextInfoForceHide(enemy));
                    }
                    AppendStep(new StepHUDINodeUnSelect(enemy));
                }

                // This mirrors the branch above: the view-points end step is added only when a
                // view-points start step was added.
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(BattleManager.engine3D.containerCamera));
                }
            }
        }
    }
}
