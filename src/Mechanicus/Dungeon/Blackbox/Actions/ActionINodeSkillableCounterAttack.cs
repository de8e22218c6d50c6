/*
 * Presents a counter-attack on a skillable node purely visually. It changes no game state, plays a
 * one-shot sound, and then shows a two-second HUD text with the localized counter-attack label.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeSkillableCounterAttack : ActionItem<INodeSkillable>
    {
        public ActionINodeSkillableCounterAttack(INodeSkillable nodeSkillable) : base(nodeSkillable)
        {
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            // This is the same sound event the opportunity action plays, so the two reactions are
            // told apart only by their HUD text.
            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Opportunity"));
            AppendStep(new StepHUDINodeTextInfoShow(item, 2f)
                .SetLine2(I2.Loc.ScriptLocalization.HUD.ActionCounterAttack, Color.white));
        }
    }
}
