/*
 * Disables an interactive node through a single game effect and queues no visual steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeInteractiveDisable : ActionItem<INodeInteractive>
    {
        public ActionINodeInteractiveDisable(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeInteractiveDisable(item));
        }

        public override void ManageSteps()
        {

        }
    }
}
