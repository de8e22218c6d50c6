/*
 * Rebuilds a destroyable node's animation and HUD state from its data. A dead node is put in its
 * death animation, and its revivable renderer is set to the dead state. If the node cannot be
 * revived, its health bar is hidden and nothing more runs. Otherwise the health bar is revealed
 * for nodes that have been in the main noosphere, and the life update task runs.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Timelines;

    public class TaskInjectDataINodeDestroyable : TaskInjectData<INodeDestroyable>
    {
        public TaskInjectDataINodeDestroyable(INodeDestroyable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            if (SearchAllConstraints.Dead(this.item))
            {
                this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Hurt_Melee_Death, true));
                this.AppendStep(new StepNodeRendererNecronRevivableDead(this.item.Get().nodeRenderer.Get<NodeRendererNecronRevivable>()));
                if (!this.item.IsReviveable())
                {
                    this.AppendStep(new StepHUDINodeDestroyableHealthHide(this.item));
                    yield break;
                }
            }
            // The is check comes first, so a node that is not INodeNoospherable never has its
            // health revealed here.
            if (this.item is INodeNoospherable && ((INodeNoospherable)this.item).HasBeenInMainNoosphere)
                this.AppendStep(new StepHUDINodeDestroyableHealthReveal(this.item));
            yield return this.Execute(new TaskINodeDestroyableUpdateLife(this.item));
        }
    }
}
