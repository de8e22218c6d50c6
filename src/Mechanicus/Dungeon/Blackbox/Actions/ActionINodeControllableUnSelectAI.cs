/*
 * Unselect action used when the node's player is not controllable. Both hooks are empty, so
 * unselecting such a node changes no game state and queues no steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{    
    public class ActionINodeControllableUnSelectAI : ActionItem<INodeControllable>
    {
        public ActionINodeControllableUnSelectAI(INodeControllable nodeControllable) 
            : base(nodeControllable)
        {
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
        }
    }
}
