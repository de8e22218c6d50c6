/*
 * Base for tactical point collectable actions whose steps apply only to
 * NodeTacticalPointNecronArchive nodes; it applies no effects and routes ManageSteps to a typed
 * overload.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public abstract class ActionINodeTacticalPointCollectableItem : ActionItem<INodeTacticalPointCollectable>
    {
        protected ActionINodeTacticalPointCollectableItem(INodeTacticalPointCollectable node) : base(node)
        {
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            // Other collectable types get no steps, so for a non-archive node the action does
            // nothing at all.
            if (item as NodeTacticalPointNecronArchive != null) ManageSteps(item as NodeTacticalPointNecronArchive);
        }

        protected virtual void ManageSteps(NodeTacticalPointNecronArchive node)
        {
        }
    }
}
