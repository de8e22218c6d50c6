/*
 * Wraps a node and, when that node is also INodePlayable, applies a
 * GameEffectMechanicusEntityRemove for it. It queues no timeline steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonMechanicusEntityRemove : Action
    {
        private INodeControllable nodeControllable;

        public ActionDungeonMechanicusEntityRemove(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override void ManageGameEffects()
        {
            // Nodes that are not INodePlayable are skipped silently, so the action then has no
            // effect at all.
            if (!(nodeControllable is INodePlayable playable))
                return;
            
            Apply(new GameEffectMechanicusEntityRemove(playable));
        }

        public override void ManageSteps()
        { }
    }
}
