/*
 * Wraps a node and, when that node is also INodePlayable, applies a GameEffectMechanicusEntityAdd
 * for it. It queues no timeline steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonMechanicusEntityAdd : Action
    {
        private INodeControllable nodeControllable;

        public ActionDungeonMechanicusEntityAdd(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override void ManageGameEffects()
        {
            // Nodes that are not INodePlayable are skipped silently, so the action then has no
            // effect at all.
            if (!(nodeControllable is INodePlayable playable))
                return;
            
            Apply(new GameEffectMechanicusEntityAdd(playable));
        }

        public override void ManageSteps()
        { }
    }
}
