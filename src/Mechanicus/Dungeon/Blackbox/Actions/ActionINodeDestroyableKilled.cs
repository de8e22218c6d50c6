/*
 * Killing a destroyable node. The base applies the walkable effect unless a subclass's SetWalkable
 * returns false, then calls Die on the node. The default subclass queues the death animation and
 * the HUD unselect. The factory resolves the node's own kill action.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public abstract class ActionINodeDestroyableKilled : ActionItem<INodeDestroyable>
    {
        protected ActionINodeDestroyableKilled(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void ManageGameEffects()
        {
            // SetWalkable is the hook for subclasses that keep the tile blocked after death; the
            // base returns true.
            if (SetWalkable())
            {
                Apply(new GameEffectINodeWalkable(item, true, true));
            }

            // Die is called directly while effects are managed, not queued as a step. It runs
            // after the walkable effect, whatever SetWalkable returns.
            item.Die();
        }

        public override void ManageSteps()
        {
        }

        protected virtual bool SetWalkable()
        {
            return true;
        }
    }

    public class ActionINodeDestroyableKilledDefault : ActionINodeDestroyableKilled
    {
        public ActionINodeDestroyableKilledDefault(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void ManageSteps()
        {
            base.ManageSteps();
            // Triggers the death, then waits for the death-end event that its animation sends.
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Death, false));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Death_End));
            // Queued after the wait, so the node stays selected on the HUD until its death-end
            // event arrives.
            AppendStep(new StepHUDINodeUnSelect(item));
        }
    }

    /// <summary>
    /// Like the disintegrate factory, this one adds nothing itself and asks the node for its kill
    /// action through GetActionKill.
    /// </summary>
    public class ActionINodeDestroyableKilledFactory : ActionItem<INodeDestroyable>, IActionFactory<ActionINodeDestroyableKilled>
    {
        public ActionINodeDestroyableKilledFactory(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
            
        }

        public override void ManageGameEffects()
        {
           
        }

        public override void ManageSteps()
        {
            
        }

        ActionINodeDestroyableKilled IActionFactory<ActionINodeDestroyableKilled>.GetAction()
        {
            return item.GetActionKill();
        }

        /// <summary>
        /// The cast reaches the explicit generic implementation, which the class can't call
        /// directly.
        /// </summary>
        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeDestroyableKilled>).GetAction();
        }
    }
}
