/*
 * Closes a hurt sequence by optionally waiting for a node event and then starting the animation
 * state for the given trigger.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableHurtEnd : ActionINodeDestroyable
    {
        private NodeConfig.EVENT eventNameHitEnd;
        private NodeConfig.TRIGGER trigger;
        public ActionINodeDestroyableHurtEnd(INodeDestroyable nodeDestroyable, INode nodeAttacker, NodeConfig.EVENT eventNameHitEnd, NodeConfig.TRIGGER trigger) : base(nodeDestroyable)
        {
            this.eventNameHitEnd = eventNameHitEnd;
            this.trigger = trigger;
        }
        public override void ManageGameEffects() { }
        public override void ManageSteps()
        {
            // A zero event value skips the wait, so the animation starts right away.
            if (eventNameHitEnd != 0)
            {
                AppendStep(new StepWaitForNodeEvent(item.Get(), eventNameHitEnd));
            }
            AppendStep(new StepINodeAnimateStateFactory(item, trigger, true));
        }
    }
}
