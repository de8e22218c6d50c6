/*
 * Plays a taunt: a melee animation, then an area effect sized from the skill's target range, a
 * buff effect and a HUD line with the physical and energy armour values of the skill's aggro buff.
 * Targets in the skill's default target area are searched, and each gets an attack line drawn from
 * it toward the unit. After a three-second wait and clearing of trigger events, the skill end task
 * runs and is awaited.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillProvocationExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillProvocationExecute() { }

        public TaskSkillProvocationExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));
            AppendStep(new StepWait(0.5f));

            // The scale is the area's maximum range divided by 4, so a maximum of 8 gives a
            // uniform scale of 2.
            var scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max / 4;
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().tauntArea, item.GetCenterPosition()).SetScale(scale));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            var buff = skill.Get<SkillBehaviourOwnerBuffable>().GetBuff<BuffAggro>();
            AppendStep(new StepHUDINodeTextInfoShow(item).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Physic, buff.armorPhysical), ColorConstant.armorPhysical).SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Energ, buff.armorEnergic), ColorConstant.armorEnergetic));

            var search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SearchTarget();

            foreach (var target in search.GetTargets())
            {
                // Each line starts at the target's center, points toward the unit and is set to
                // last 2 seconds before it is queued.
                var stepVfx = new StepVFXPlay<VFXAttackLine>(AssetLibrary.Get<VFXLibrary>().attackLine, target.GetTarget().GetCenterPosition(), item.GetCenterPosition() - target.GetTarget().GetCenterPosition());
                stepVfx.GetVfx().SetDuration(2f);
                stepVfx.GetVfx().SetTarget(item.GetCenterPosition());
                AppendStep(stepVfx);
            }

            AppendStep(new StepWait(3f));
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
