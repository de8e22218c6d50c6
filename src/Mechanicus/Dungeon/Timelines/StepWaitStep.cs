/*
 * Holds the timeline until a given step reports completion through IsCompleted. A null step
 * completes at once, and the watched step is only polled here, never run.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepWaitStep : Step
    {
        private IStep step;

        public StepWaitStep(IStep step)
        {
            this.step = step;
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
            return base.ToString() + " wait for " + step;
        }
    }
}
