/*
 * Shows the scan-and-destroy objective's title while marking each remaining prop. The props are
 * listed once and framed by the camera. Each prop is then selected and given a HUD text info,
 * built from the HUD library prefab and placed at the prop's centre in the battle HUD container,
 * using the main camera. After the base title steps, the selections and text infos are removed and
 * any multi-point view is ended.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveScanDestroyXenosTitleShow : TaskBattleObjectiveTitleShow
    {
        private readonly ObjectiveScanDestroyXenos objective;

        public TaskBattleObjectiveScanDestroyXenosTitleShow(ObjectiveScanDestroyXenos objective) : base(objective)
        {
            this.objective = objective;
        }

        public override IEnumerator Execute()
        {
            List<Vector3> centerPoints = new List<Vector3>();
            // Listed once so that the show loop and the cleanup loop cover the same props, even if
            // the remaining set changes while the title is up.
            List<NodeNecronProps> enemies = objective.GetRemainingProps().ToList();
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
                    AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, centerPoints[0], 2f));
                }

                foreach (NodeNecronProps enemy in enemies)
                {
                    AppendStep(new StepHUDINodeSelect(enemy));
                    // Unlike the other title tasks, this label is added as a separate HUD element
                    // keyed by the prop. It is therefore removed with StepHUDTextInfoRemove for
                    // that same prop, rather than force-hidden.
                    AppendStep(new StepHUDTextInfoAdd(
                        AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo,
                        UIManager.containerHudBattle,
                        ((INode)enemy).GetCenterPosition(),
                        BattleManager.engine3D.containerCamera.mainCamera,
                        enemy,
                        null,
                        ScriptLocalization.Missions.Battle_Objective_Scan_Destroy));
                }
            }

            yield return base.Execute();

            if (enemies.Count > 0)
            {
                foreach (NodeNecronProps enemy in enemies)
                {
                    AppendStep(new StepHUDINodeUnSelect(enemy));
                    AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, enemy));
                }

                // Only views of several props get an end step; the single-prop StepCameraCenter
                // has none.
                if (enemies.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(BattleManager.engine3D.containerCamera));
                }
            }
        }
    }
}
