/*
 * Applies GameEffectINodeInteractiveExecuteWhenAwakeGaugeIncrease to the wrapped interactive node
 * as its only work; no steps are appended, so this action adds no presentation of its own.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeInteractiveExecuteWhenAwakeGaugeIncrease : ActionItem<INodeInteractive>
    {
        public ActionINodeInteractiveExecuteWhenAwakeGaugeIncrease(INodeInteractive nodeInteractive) : base(
            nodeInteractive)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeInteractiveExecuteWhenAwakeGaugeIncrease(item));
        }

        public override void ManageSteps()
        {
        }
    }
}
