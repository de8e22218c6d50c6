/*
 * Sets an interactive node's HasAutoExecuteWhenAwakeGaugeIncreased flag to true when applied; this
 * effect only sets the flag and never clears it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeInteractiveExecuteWhenAwakeGaugeIncrease : GameEffectItem<INodeInteractive> {
        public GameEffectINodeInteractiveExecuteWhenAwakeGaugeIncrease(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void Apply() {
            item.HasAutoExecuteWhenAwakeGaugeIncreased = true;
        }
    }
}
