/*
 * Hides every area trigger of an all-units go-to-position objective, undoing the Active action.
 * Each trigger gets the steps of an area trigger deactivation, and its HUD label is removed by
 * looking it up under the trigger.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveGoToPositionAllUnitsDeactive : ActionItem<ObjectiveGoToPositionAllUnits>
    {
        public ActionBattleObjectiveGoToPositionAllUnitsDeactive(ObjectiveGoToPositionAllUnits objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            foreach (IAreaTrigger areaTrigger in item.GetAreaTriggers())
            {
                // Only the nested action's steps are built; its game effects are not applied here.
                Action areaTriggerShowAction = new ActionIAreaTriggerDeactive(areaTrigger);
                areaTriggerShowAction.ManageSteps();

                AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, areaTrigger));
            }
        }
    }
}
