/*
 * Ends a death-mark node's overwatch: a deactivate effect changes its state, while the steps play
 * a stand-up sound attached to the node and set the animator's Overwatch_Value parameter to 0.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDeathMarkOverwatchDeactive : ActionItem<NodeNecronDeathMark>
    {
        public ActionNodeNecronDeathMarkOverwatchDeactive(NodeNecronDeathMark nodeDeathMark) : base(nodeDeathMark)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeNecronDeathMarkOverwatchDeactive(item));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventPlayOneShotAttached(
                "event:/ANIMATIONS_PERSONNAGES/NECRON_DEATHMARK/M_Anim_NecronDEATHMARK_StandUP",
                item.gameObject));
            // This resets the animation through a float parameter only; no trigger is fired,
            // unlike in the activating action.
            AppendStep(new StepINodeAnimateParameter(item, "Overwatch_Value", 0f));
        }
    }
}
