/*
 * Starts a Flayed One's move after the base steps. It picks the Walk_Target animation while the
 * Mechanicus data holds a flayedOnesTarget, and the plain Walk animation otherwise.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronFlayedOneMoveBegan : ActionINodeSkillableMoveBegan
    {
        NodeNecronFlayedOne flayedOne;

        public ActionNodeNecronFlayedOneMoveBegan(NodeNecronFlayedOne nodeSkillable ) : base(nodeSkillable)
        {
            this.flayedOne = nodeSkillable;
        }

        public override void ManageSteps()
        {
            base.ManageSteps();
            // The target is checked when ManageSteps runs, so the animation choice is fixed when
            // the step is queued.
            if (DungeonManager.GetMechanicus().data.flayedOnesTarget != null)
            {
                AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_Target, true));
            }
            else
            {
                AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            }
        }
    }
}
