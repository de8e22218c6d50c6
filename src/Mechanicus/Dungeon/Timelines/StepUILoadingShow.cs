/*
 * Shows the loading UI over a duration, then counts the same duration down in Update before it
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUILoadingShow : Step
    {
        private float duration;

        public StepUILoadingShow(float duration = 0f)
        {
            this.duration = duration;
        }
        
        public override void Start()
        {
            UILoading.Instance.Show(duration, null);
        }

        public override bool Update(float deltaTime)
        {
            duration -= deltaTime;
            // With duration 1 and deltaTime 0.4, the value goes 0.6, 0.2, then -0.2, so Update
            // returns true on the third call. With the default 0, it returns true on the first
            // call.
            return !(duration > 0);
        }

        public override void End()
        {
        }
    }
}
