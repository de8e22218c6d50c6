/*
 * Records one execution on an interactive node by calling IncreaseCurrentExecution once per Apply,
 * so applying it twice calls it twice.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeInteractiveExecute : GameEffectItem<INodeInteractive> {
        public GameEffectINodeInteractiveExecute(INodeInteractive nodeInteractive) : base(nodeInteractive) { }

        public override void Apply() {
            item.IncreaseCurrentExecution();
        }
    }
}
