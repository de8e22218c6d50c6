/*
 * Hides the area triggers of a go-to-position objective that are still remaining. For each one it
 * builds the trigger's deactivation steps and removes the HUD label keyed by that trigger.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveGoToPositionDeactive : ActionItem<ObjectiveGoToPosition>
    {
        public ActionBattleObjectiveGoToPositionDeactive(ObjectiveGoToPosition objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            // This uses GetRemainingAreaTriggers rather than all triggers, so a trigger no longer
            // in the remaining list keeps its current display and label.
            foreach (IAreaTrigger areaTrigger in item.GetRemainingAreaTriggers())
            {
                Action areaTriggerShowAction = new ActionIAreaTriggerDeactive(areaTrigger);
                areaTriggerShowAction.ManageSteps();

                AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, areaTrigger));
            }
        }
    }
}
