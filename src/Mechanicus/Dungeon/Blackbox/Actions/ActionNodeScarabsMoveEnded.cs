/*
 * Ends a scarab move by queuing the inherited end-of-move steps, then the walk-end animation
 * trigger on the same node.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node scarabs move ended.
    /// 
    /// Play the animation.
    /// </summary>
    public class ActionNodeScarabsMoveEnded : ActionINodeSkillableMoveEnded
    {
        public ActionNodeScarabsMoveEnded(NodeScarabs nodeSkillable) : base(nodeSkillable) { }

        public override void ManageSteps()
        {
            // Called first so that the walk-end animation is appended after whatever steps the
            // base class queues.
            base.ManageSteps();

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
        }
    }
}
