/*
 * Activating the go-to-position objective marks each remaining area trigger in two ways. First it
 * builds an area-trigger activation action with unwalkable cells shown and display forced. Then it
 * adds a HUD label with the localized target text, placed at the centroid of the trigger's grid
 * nodes, parented to the battle HUD container and drawn through the main camera. No game effects
 * are applied.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionBattleObjectiveGoToPositionActive : ActionItem<ObjectiveGoToPosition>
  {
    public ActionBattleObjectiveGoToPositionActive(ObjectiveGoToPosition objective) : base(objective)
    {
    }

    public override void ManageGameEffects()
    {
    }

    public override void ManageSteps()
    {
      foreach (IAreaTrigger areaTrigger in item.GetRemainingAreaTriggers())
      {
        Action action = new ActionIAreaTriggerActive(areaTrigger)
          .SetShowUnwalkable(true)
          .SetForceShow(true);
        // Only the nested action's ManageSteps is called here. Its ManageGameEffects is not called
        // by this code.
        action.ManageSteps();

        // Centroid of the grid node positions. For example, two nodes at (0,0,0) and (2,0,4) give
        // (1,0,2).
        Vector3 position = areaTrigger.GetGridNodes().ConvertAll(gridNode => gridNode.Position).FindCentroid();
        AppendStep(new StepHUDTextInfoAdd(AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo, UIManager.containerHudBattle, position, BattleManager.engine3D.containerCamera.mainCamera, areaTrigger, I2.Loc.ScriptLocalization.Missions.Battle_Objective_Go_To_Position_Target, null));
      }
    }
  }
}
