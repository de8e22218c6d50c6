/*
 * Labels every remaining Necron prop of a scan-and-destroy objective with the scan/destroy text on
 * the battle HUD, anchored at the prop's centre and keyed by the prop. Callers can turn labelling
 * off with SetShowText(false), which can be chained because it returns this.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveScanDestroyXenosActive : ActionItem<ObjectiveScanDestroyXenos>
    {
        /// <summary>
        /// This is true by default; when false, ManageSteps appends nothing.
        /// </summary>
        private bool showText;

        public ActionBattleObjectiveScanDestroyXenosActive(ObjectiveScanDestroyXenos objective) : base(objective)
        {
            showText = true;
        }

        public ActionBattleObjectiveScanDestroyXenosActive SetShowText(bool value)
        {
            showText = value;
            return this;
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            if (!showText)
            {
                return;
            }
            foreach (NodeNecronProps prop in item.GetRemainingProps())
            {
                // The label is registered under the prop, which the Deactive action passes to
                // StepHUDTextInfoRemove to take it down.
                AppendStep(new StepHUDTextInfoAdd(AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo, UIManager.containerHudBattle, ((INode)prop).GetCenterPosition(), BattleManager.engine3D.containerCamera.mainCamera, prop, null, ScriptLocalization.Missions.Battle_Objective_Scan_Destroy));
            }
        }
    }
}
