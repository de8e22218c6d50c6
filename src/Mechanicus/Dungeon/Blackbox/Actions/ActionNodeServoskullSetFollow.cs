/*
 * Assigns a servoskull the node it should follow, together with an index. The visible follow
 * starts only when a node is given.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node servoskull set follow.
    /// </summary>
    public class ActionNodeServoskullSetFollow : ActionItem<NodeServoskull>
    {
        private Node follow;
        /// <summary>
        /// Passed unchanged to the game effect; this class reads it nowhere else.
        /// </summary>
        private int index;

        /// <summary>
        /// Contructor of the <see cref="ActionNodeServoskullSetFollow"/> class.
        /// </summary>
        /// <param name="node">Node</param>
        public ActionNodeServoskullSetFollow(NodeServoskull node, Node follow, int index) : base(node)
        {
            this.follow = follow;
            this.index = index;
        }

        public override void ManageGameEffects()
        {
            // Applied even when follow is null, whereas the start-follow step below is skipped in
            // that case.
            Apply(new GameEffectNodeServoskullSetFollow(item, follow, index));
        }

        public override void ManageSteps()
        {
            if (follow != null)
            {
                AppendStep(new StepNodeServoskullStartFollow(item));
            }
        }
    }
}
