/*
 * Prepare phase for the provocation skill. Initialize reads the BuffAggro from the skill's
 * owner-buff behaviour and hides any earlier HUD. It then searches targets around the user with
 * the default target info and shows the radius nodes, the armour gains and the target selections.
 * Activate also turns off the INTERACT subtask, and Deactivate hides the HUD. Initialize must run
 * before ShowUI, because buff and search are only set there. HideUI checks search for null, so it
 * also works before any search exists.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillProvocationPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        private TargetDestroyableSearch search;
        private BuffAggro buff;
        
        public TaskSkillProvocationPrepare()
        {
        }

        public TaskSkillProvocationPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            // The buff must be read before ShowUI, which formats its armorPhysical and
            // armorEnergic values.
            buff = skill.Get<SkillBehaviourOwnerBuffable>().GetBuff<BuffAggro>();

            // Hiding first clears HUD from an earlier search. On the first call search is still
            // null, so only the Aggro object and the text info are hidden.
            HideUI();
            search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SearchTarget(true);
            ShowUI();
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            // After base activation, the INTERACT subtask is switched off through BlackboxManager.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            HideUI();
        }

        private void ShowUI()
        {
            Vector3 scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max * 2f;
            scale.y = 1f;
            // Searched grid nodes are shown in the enemy colour.
            AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), (HUDRadiusNode node) => { node.SetColor(ColorConstant.gridNodeEnemyColor); }));
            // Shows the physical and energetic armour the aggro buff grants on the user's text
            // info.
            AppendStep(new StepHUDINodeTextInfoShow(item)
                .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Physic, buff.armorPhysical), ColorConstant.armorPhysical)
                .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Energ, buff.armorEnergic), ColorConstant.armorEnergetic));
            if (search != null)
                foreach (TargetDestroyableInfo targetDestroyableInfo in search.GetTargets())
                    AppendStep(new StepHUDINodeSelectServoskull(targetDestroyableInfo.GetTarget()));
        }
        
        private void HideUI()
        {
            // Hides the HUD object named Aggro, then the radius nodes, the text info and the
            // target selections.
            AppendStep(new StepHUDObjectHide("Aggro"));
            if (search != null)
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            AppendStep(new StepHUDINodeTextInfoForceHide(item));
            if (search != null)
                foreach (TargetDestroyableInfo targetDestroyableInfo in search.GetTargets())
                    AppendStep(new StepHUDINodeUnSelectServoskull(targetDestroyableInfo.GetTarget()));
        }
    }
}
