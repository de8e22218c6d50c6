/*
 * Stores a main and a weak set of grid nodes as a player's mainNoosphereRange and
 * weakNoosphereRange. The effect keeps the caller's sets, not copies, so changes made to them
 * before Apply are seen.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerNoosphereRangeSet : GameEffectItem<NodePlayer> {
        private HashSet<GridNode> mainNodes;
        private HashSet<GridNode> weakNodes;

        public GameEffectNodePlayerNoosphereRangeSet(NodePlayer nodePlayer, HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes) : base(nodePlayer) { 
            this.mainNodes = mainNodes;
            this.weakNodes = weakNodes;
        }

        public override void Apply() {
            item.data.mainNoosphereRange = mainNodes;
            item.data.weakNoosphereRange = weakNodes;
        }
    }
}
