/*
 * Executes an interactive node as an action whose only work is applying one execute game effect to
 * the wrapped node; ManageSteps stays empty, so nothing is appended to the timeline.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeInteractiveExecute : ActionItem<INodeInteractive>
    {
        public ActionINodeInteractiveExecute(INodeInteractive nodeInteractive) : base(nodeInteractive)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeInteractiveExecute(item));
        }

        public override void ManageSteps()
        {
        }
    }
}
