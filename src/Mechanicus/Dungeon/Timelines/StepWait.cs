/*
 * Holds the timeline until the deltas passed to Update add up to the wait time. With a wait of 1
 * and 0.4-second frames, it completes on the third Update.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepWait : Step
    {
        private float waitTime;
        private float currentWaitTime;

        public StepWait(float waitTime)
        {
            this.waitTime = waitTime;
        }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime)
        {
            currentWaitTime += deltaTime;
            if (currentWaitTime < waitTime)
                return false;
            return true;
        }

        public override void End()
        {
        }
    }
}
