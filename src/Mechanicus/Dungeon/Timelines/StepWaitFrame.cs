/*
 * Makes the timeline wait one extra Update: the first call returns false and clears the flag, and
 * the second returns true.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepWaitFrame : Step
    {
        private bool needWait = true;

        public StepWaitFrame()
        {
        }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime)
        {
            if (needWait)
            {
                needWait = false;
                return false;
            }

            return true;
        }

        public override void End()
        {
        }
    }
}
