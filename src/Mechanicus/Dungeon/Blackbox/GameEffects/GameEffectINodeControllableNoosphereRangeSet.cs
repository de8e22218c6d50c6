/*
 * Holds a main and a weak set of grid nodes for a controllable node and, when applied, passes both
 * to its SetNoosphereRange. The effect keeps the caller's sets, not copies, so changes made to
 * them before Apply are seen.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeControllableNoosphereRangeSet : GameEffectItem<INodeControllable> {
        private HashSet<GridNode> mainNodes;
        private HashSet<GridNode> weakNodes;

        public GameEffectINodeControllableNoosphereRangeSet(INodeControllable nodeControllable, HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes) : base(nodeControllable) {
            this.mainNodes = mainNodes;
            this.weakNodes = weakNodes;
        }

        public override void Apply() {
            item.SetNoosphereRange(mainNodes, weakNodes);
        }
    }
}
