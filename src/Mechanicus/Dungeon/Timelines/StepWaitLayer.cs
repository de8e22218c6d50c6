/*
 * Completes when the BlackboxManager timeline reports no steps in the given layer and sub-layer.
 * The count is polled on every Update, and the sub-layer defaults to DEFAULT.
 */
using Mechanicus.Dungeon.Blackbox;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepWaitLayer : Step
    {
        private TimelineConfig.LAYER layer;
        private TimelineConfig.SUB_LAYER subLayer;

        public StepWaitLayer(TimelineConfig.LAYER layer, TimelineConfig.SUB_LAYER subLayer = TimelineConfig.SUB_LAYER.DEFAULT)
        {
            this.layer = layer;
            this.subLayer = subLayer;
        }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime)
        {
            return BlackboxManager.timeline.GetLayer(layer).GetNbSteps(subLayer) == 0;
        }

        public override void End()
        {
        }

        public override string ToString()
        {
            return base.ToString() + " wait for " + layer + " sub " + subLayer;
        }
    }
}
