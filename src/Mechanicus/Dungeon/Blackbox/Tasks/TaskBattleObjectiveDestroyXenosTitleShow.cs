/*
 * Shows a destroy-xenos objective title while the remaining targets are highlighted. Execute takes
 * one snapshot of the destroyables still standing. It queues camera framing plus a selection and a
 * label for each target, then runs the base title sequence. Afterwards it queues the matching
 * teardown. The same snapshot drives both halves, so every setup step has its teardown even if
 * targets change in between.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveDestroyXenosTitleShow : TaskBattleObjectiveTitleShow
    {
        /// <summary>
        /// Typed reference kept so GetRemainingDestroyables can be called.
        /// </summary>
        ObjectiveDestroyXenos objective;

        public TaskBattleObjectiveDestroyXenosTitleShow(ObjectiveDestroyXenos objective) : base(objective)
        {
            this.objective = objective;
        }

        public override IEnumerator Execute()
        {
            var centerPoints = new List<Vector3>();
            // ToList takes the targets once, so the setup and the teardown below walk the same
            // list.
            var enemies = objective.GetRemainingDestroyables().ToList();
            foreach (var enemy in enemies)
            {
                centerPoints.Add(enemy.GetCenterPosition());
            }

            if (enemies.Count > 0)
            {
                // Several targets are framed with a view-points Start, which needs the End step
                // below. A single target is only centered, so no End is queued for it. With no
                // targets the camera is left as it is.
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsStart(Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera, centerPoints));
                }
                else
                {
                    AppendStep(new StepCameraCenter(Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera, centerPoints[0]));
                }

                foreach (var enemy in enemies)
                {
                    AppendStep(new StepHUDINodeSelect(enemy));
                    // Each label is keyed by its enemy, so StepHUDTextInfoRemove can find it after
                    // the title.
                    AppendStep(new StepHUDTextInfoAdd(AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo, UIManager.containerHudBattle, enemy.GetCenterPosition(), Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera.mainCamera, enemy, null, ScriptLocalization.Missions.Battle_Objective_Target));
                }
            }

            // Setup steps are queued before the base title sequence and teardown steps after it.
            yield return base.Execute();

            if (enemies.Count > 0)
            {
                foreach (var enemy in enemies)
                {
                    // Labels and selections are cleared per target, and then the multi-point
                    // camera view is closed. This mirrors the setup above.
                    AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, enemy));
                    AppendStep(new StepHUDINodeUnSelect(enemy));
                }
                
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(Mechanicus.Dungeon.Data.Level.BattleManager.engine3D.containerCamera));
                }
            }
        }
    }
}
