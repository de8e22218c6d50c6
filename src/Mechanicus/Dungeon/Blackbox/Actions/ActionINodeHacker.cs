/*
 * Two game-effect-only actions for a hacker node: one collects a given number of points, the other
 * resets collection. Neither queues steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeHackerCollect : ActionItem<INodeHacker>
    {
        /// <summary>
        /// Passed unchanged to the collect effect; no range check is made here.
        /// </summary>
        int nbPointCollected;

        public ActionINodeHackerCollect(INodeHacker nodeHacker, int nbPointCollected) : base(nodeHacker)
        {
            this.nbPointCollected = nbPointCollected;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeHackerCollect(item, nbPointCollected));
        }

        public override void ManageSteps()
        {

        }
    }

    public class ActionINodeHackerTurnReset : ActionItem<INodeHacker>
    {
        public ActionINodeHackerTurnReset(INodeHacker nodeHacker) : base(nodeHacker)
        {

        }

        public override void ManageGameEffects()
        {
            // Collection is reset through a game effect only; this action shows nothing on screen.
            Apply(new GameEffectINodeHackerCollectReset(item));
        }

        public override void ManageSteps()
        {

        }
    }
}
