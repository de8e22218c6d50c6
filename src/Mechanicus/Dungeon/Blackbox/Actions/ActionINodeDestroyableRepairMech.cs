/*
 * Repairs a destroyable node. One heal effect is applied per life type found in the hit info's
 * clamped values, and a static OnRepair event is raised. The summed amount is shown as floating
 * text, the health HUD is reset to current and max values, and the character panel is refreshed
 * for Mechanicus nodes.
 */
using System;
using System.Linq;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableRepairMech : ActionINodeDestroyable
    {
        /// <summary>
        /// Read in both phases. GetClampedValues is queried again on each use.
        /// </summary>
        private IHitInfo info;

        public ActionINodeDestroyableRepairMech(INodeDestroyable nodeDestroyable, IHitInfo info) : base(nodeDestroyable)
        {
            this.info = info;
        }

        public static event Action<INodeDestroyable, IHitInfo> OnRepair;

        public override void ManageGameEffects()
        {
            // Only life types present as keys are healed; pools missing from the dictionary stay
            // unchanged.
            foreach (EntityLife.TYPE type in info.GetClampedValues().Keys)
            {
                Apply(new GameEffectEntityLifeHeal(item.GetLife(), type, info.GetClampedValues()[type]));
            }
        }

        public override void ManageSteps()
        {
            // Sums every type's amount for the text. For example, HEALTH 3 and ARMOR_PHYSICAL 2
            // show as 5.
            int val = 0;

            foreach (int v in info.GetClampedValues().Values)
            {
                val += v;
            }
            
            // Raised while steps are being built, not when they play. Because the event is static,
            // subscribers see repairs on every node.
            OnRepair?.Invoke(item, info);
            AppendStep(new StepHUDINodeTextInfoShow(item, 2f).SetLineDamage(string.Format(I2.Loc.ScriptLocalization.HUD.RepairValue, val), info.GetDamageType()));
            // The current and max values of all three pools are read now, at step-building time.
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH), item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                // The as-cast gives null if a Mechanicus node is not INodePlayable.
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }

            if (item is NodeTechpriest)
            {
                // The int overload of Range excludes its max, so this fires half the time. With
                // one entry in the list, the same line is always picked.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    var methodList = new System.Collections.Generic.List<string>
                    {
                        I2.Loc.ScriptLocalization.Battle_Dialog.TP_SkillRepair_1
                    };

                    var line = methodList[UnityEngine.Random.Range(0, methodList.Count)];
                    AppendStep(new StepHUDINodeTextInfoShow(item, 2f).SetLine2(line, Mechanicus.Data.Constants.ColorConstant.msgActionStandard));
                }
            }
        }
    }
}
