/*
 * Enables an interactive node as an action: the state change goes through one enable game effect
 * on the wrapped node, and no timeline steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeInteractiveEnable : ActionItem<INodeInteractive>
    {
        public ActionINodeInteractiveEnable(INodeInteractive nodeInteractive) : base(nodeInteractive)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeInteractiveEnable(item));
        }

        public override void ManageSteps()
        {
        }
    }
}
