/*
 * Removes the HUD label of each remaining Necron prop of a scan-and-destroy objective, using the
 * prop as the key the label was registered under. It applies no game effects.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveScanDestroyXenosDeactive : ActionItem<ObjectiveScanDestroyXenos>
    {
        public ActionBattleObjectiveScanDestroyXenosDeactive(ObjectiveScanDestroyXenos objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            // Props that are no longer in the remaining list are skipped here.
            foreach (NodeNecronProps prop in item.GetRemainingProps())
            {
                AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, prop));
            }
        }
    }
}
