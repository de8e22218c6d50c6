/*
 * Advances an interactive node's full-turn count through one game effect, with no presentation
 * steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeInteractiveIncreaseFullTurn : ActionItem<INodeInteractive>
    {
        public ActionINodeInteractiveIncreaseFullTurn(INodeInteractive nodeInteractive) : base(nodeInteractive)
        {
        }

        public override void ManageGameEffects()
        {
            // Only nodes with a positive auto-execute period get the effect; for 0 or a negative
            // value the action does nothing at all.
            if (item.GetAutoExecuteEveryXTurn() > 0)
                Apply(new GameEffectINodeInteractiveIncreaseFullTurn(item));
        }

        public override void ManageSteps()
        {
        }
    }
}
