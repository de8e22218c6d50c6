/*
 * Shows the kill-Szaregon objective's title and marks its remaining targets. The targets come from
 * the objective itself rather than from a global enemy search, and they are copied into a list
 * once. Before the base title steps, they are framed by the camera, selected and labelled as
 * targets. Afterwards the labels and selections are undone.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveKillSzaregonTitleShow : TaskBattleObjectiveTitleShow
    {
        /// <summary>
        /// Kept with its concrete type so that GetRemainingDestroyables can be called on it.
        /// </summary>
        private readonly ObjectiveKillSzaregon objective;

        public TaskBattleObjectiveKillSzaregonTitleShow(ObjectiveKillSzaregon objective) : base(objective)
        {
            this.objective = objective;
        }

        public override IEnumerator Execute()
        {
            List<Vector3> centerPoints = new List<Vector3>();
            // ToList materialises the sequence, so the count checks and the show and hide loops
            // all see the same targets.
            List<INodeDestroyable> enemies = objective.GetRemainingDestroyables().ToList();
            foreach (INodeDestroyable enemy in enemies)
            {
                centerPoints.Add(enemy.GetCenterPosition());
            }

            if (enemies.Count > 0)
            {
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsStart(BattleManager.engine3D.containerCamera, centerPoints, 10f));
                }
                else
                {
                    // For example, one target gives a 2f centring step on centerPoints[0]. Two or
                    // more give a 10f view-points step, which is later closed by the matching end
                    // step.
                    AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, centerPoints[0], 2f));
                }

                foreach (INodeDestroyable enemy in enemies)
                {
                    AppendStep(new StepHUDINodeSelect(enemy));
                    AppendStep(new StepHUDINodeTextInfoShow(enemy).SetLine2(ScriptLocalization.Missions.Battle_Objective_Target, Color.white));
                }
            }

            yield return base.Execute();

            if (enemies.Count > 0)
            {
                foreach (INodeDestroyable enemy in enemies)
                {
                    AppendStep(new StepHUDINodeTextInfoForceHide(enemy));
                    AppendStep(new StepHUDINodeUnSelect(enemy));
                }

                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(BattleManager.engine3D.containerCamera));
                }
            }
        }
    }
}
