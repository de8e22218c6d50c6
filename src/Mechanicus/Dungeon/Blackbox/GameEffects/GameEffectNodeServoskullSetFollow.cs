/*
 * Sets the node a servoskull follows when applied. The follow target and the follow-point index
 * are written together in one effect, so the two always change as a pair.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeServoskullSetFollow : GameEffectItem<NodeServoskull>
    {
        private Node nodeFollow;
        private int index;
        
        public GameEffectNodeServoskullSetFollow(NodeServoskull node, Node nodeFollow, int index) : base(node)
        {
            this.nodeFollow = nodeFollow;
            this.index = index;
        }

        public override void Apply()
        {
            item.data.Follow = nodeFollow;
            item.data.indexFollowPoint = index;
        }
    }
}
