/*
 * Shows every area trigger of an all-units go-to-position objective. For each trigger it builds
 * the steps of a forced area trigger activation that also shows unwalkable nodes, and adds a HUD
 * label on the battle HUD. The label is the objective's own translated area name, or the generic
 * go-to-position text when no name is set.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveGoToPositionAllUnitsActive : ActionItem<ObjectiveGoToPositionAllUnits>
    {
        public ActionBattleObjectiveGoToPositionAllUnitsActive(ObjectiveGoToPositionAllUnits objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            string textDefault = ScriptLocalization.Missions.Battle_Objective_Go_To_Position_Target;
            if (!string.IsNullOrEmpty(item.objectiveAreaName))
            {
                textDefault = I2LocalizationManager.TranslateAndFormat(item.objectiveAreaName);
            }

            foreach (IAreaTrigger areaTrigger in item.GetAreaTriggers())
            {
                // Only ManageSteps of this nested action is called, so its game effects are not
                // applied here.
                Action areaTriggerShowAction = new ActionIAreaTriggerActive(areaTrigger).SetShowUnwalkable(true).SetForceShow(true);
                areaTriggerShowAction.ManageSteps();

                // The label is anchored at the centroid of the positions of the trigger's grid
                // nodes.
                Vector3 center = areaTrigger.GetGridNodes().ConvertAll((GridNode gridNode) => gridNode.Position).FindCentroid();
                AppendStep(new StepHUDTextInfoAdd(AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo, UIManager.containerHudBattle, center, BattleManager.engine3D.containerCamera.mainCamera, areaTrigger, textDefault));
            }
        }
    }
}
