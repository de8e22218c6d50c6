using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Entering the noosphere has different effects by capability: controllables get flagged,
    /// destroyables have their health revealed, and buffables fire the Mechanicus player's
    /// noosphere-enter buffs.
    /// </summary>
    public class TaskNodeNoosphereEnter : TaskNode, IExecuteINodeControllable, IExecuteINodeDestroyable, IExecuteINodeBuffable
    {
        private bool inMainRange;
        private INodeNoospherable nodeNoospherable;
        private bool wasInMainRange;
        private bool wasInWeakRange;

        /// <summary>
        /// inMainRange tells whether the node is entering the main range (true) or only the weak
        /// range.
        /// </summary>
        public TaskNodeNoosphereEnter(bool inMainRange, Node node) : base(node)
        {
            this.inMainRange = inMainRange;
            nodeNoospherable = node.GetComponent<INodeNoospherable>();
            // The previous flags are captured at construction, before any action of this task
            // changes them, so the handlers compare against the state from before entry.
            wasInMainRange = nodeNoospherable.InMainNoosphereRange;
            wasInWeakRange = nodeNoospherable.InWeakNoosphereRange;
        }
        
        [CanBeNull]
        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            // A unit already in the main range, or staying in the weak range, is not flagged again.
            if (wasInMainRange || (wasInWeakRange && !inMainRange))
                yield break;
            
            AddAction(new ActionINodeNoospherableInNoosphereRange(node, true, inMainRange));
        }
        
        [CanBeNull]
        IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
        {
            // Only the main range reveals health; entering the weak range alone leaves it hidden.
            if (!inMainRange)
                yield break;

            AppendStep(new StepHUDINodeDestroyableHealthReveal(node).SetInstant());
            yield return Execute(new TaskINodeDestroyableUpdateLife(node));
        }
        
        [CanBeNull]
        public IEnumerator Execute(INodeBuffable node)
        {
            // Buff triggers fire only for a node coming from outside both ranges, so moving from
            // weak to main fires nothing.
            if (wasInMainRange || wasInWeakRange)
                yield break;
            
            NodePlayer mechanicusPlayer = DungeonManager.GetMechanicus();
            foreach (IBuffTriggerNoosphereEnter buff in mechanicusPlayer.data.buffs.Gets<IBuffTriggerNoosphereEnter>())
            {
                // Each trigger supplies its own task, which is bound to this node and to the
                // trigger's buff before it runs, one after another.
                ITaskBuff task = buff.GetTask();
                task.SetNodeBuffable(node);
                task.SetBuff(buff.GetBuff());
                yield return Execute(task);
            }
        }
    }
}
