/*
 * Turns a skill use into an opportunity attack and presents it: the game effect acts on the stored
 * skill, while the sound and the two-second HUD text are shown on the node.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeSkillableOpportunity : ActionItem<INodeSkillable>
    {
        /// <summary>
        /// This is the skill the effect works on; the node itself serves only as the anchor for the
        /// HUD text.
        /// </summary>
        ISkill skill;

        public ActionINodeSkillableOpportunity(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable)
        {
            this.skill = skill;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectISkillUseOpportunityAttack(skill));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Opportunity"));
            AppendStep(new StepHUDINodeTextInfoShow(item, 2f)
                .SetLine2(I2.Loc.ScriptLocalization.HUD.ActionOpportunity, Color.white));
        }
    }
}
