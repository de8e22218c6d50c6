/*
 * Runs several steps as one, forwarding Start, Update and End to every sub-step in the order they
 * were added. It completes only when all sub-steps return true in the same frame. Sub-steps are
 * driven through their overridable methods directly, so their own callbacks, wait time, custom
 * duration and instant flag are not applied.
 */
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepBulk : Step
    {
        private List<Step> subSteps = new List<Step>();

        public StepBulk()
        {
        }

        public StepBulk AddStep(Step step)
        {
            subSteps.Add(step);
            return this;
        }

        public override void Start()
        {
            foreach (Step s in subSteps)
            {
                s.Start();
            }
        }

        public override bool Update(float deltaTime)
        {
            bool stepCompleted = true;
            foreach (Step s in subSteps)
            {
                // Every sub-step is updated each frame, including ones that already returned true.
                if (!s.Update(deltaTime))
                {
                    stepCompleted = false;
                }
            }

            return stepCompleted;
        }

        public override void End()
        {
            foreach (Step s in subSteps)
            {
                s.End();
            }
        }
    }
}
