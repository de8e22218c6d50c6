/*
 * Starts an Immortal's move by queuing the looping Walk trigger after whatever steps the base
 * move-began action adds.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalGaussMoveBegan : ActionINodeSkillableMoveBegan
    {
        public ActionNodeNecronImmortalGaussMoveBegan(NodeNecronImmortalGauss nodeSkillable) : base(nodeSkillable)
        {
        }

        public override void ManageSteps()
        {
            // Base steps are queued first, then Walk follows.
            base.ManageSteps();
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
        }
    }
}
