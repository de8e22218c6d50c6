/*
 * Holds the timeline until a chosen step in a layer and sub-layer of the BlackboxManager timeline
 * completes, or completes at once if there is no such step.
 */
using Mechanicus.Dungeon.Blackbox;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepWaitLastStepLayer : Step
    {
        private TimelineConfig.LAYER layer;
        private TimelineConfig.SUB_LAYER subLayer;
        private IStep step;

        public StepWaitLastStepLayer(TimelineConfig.LAYER layer = TimelineConfig.LAYER.DEFAULT, TimelineConfig.SUB_LAYER subLayer = TimelineConfig.SUB_LAYER.DEFAULT)
        {
            this.layer = layer;
            this.subLayer = subLayer;
            // The step is looked up when this object is built, not when it starts, so it is the
            // last step of that sub-layer at construction. Steps added later are not waited on.
            this.step = BlackboxManager.timeline.GetLayer(layer).GetLastStep(subLayer);
        }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime)
        {
            if (step == null)
                return true;
            return step.IsCompleted();
        }

        public override void End()
        {
        }

        public override string ToString()
        {
            return base.ToString() + " wait for " + layer + " sub " + subLayer + " step : " + step;
        }
    }
}
