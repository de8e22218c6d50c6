/*
 * Abstract base for actions that target a controllable node; both overrides are empty, so
 * subclasses supply any effects and steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public abstract class ActionINodeControllable : ActionItem<INodeControllable>
    {
        public ActionINodeControllable(INodeControllable item) : base(item)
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
