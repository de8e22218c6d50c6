/*
 * Hides the loading UI singleton over a duration given at construction.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUILoadingHide : Step
    {
        private float duration;
        
        public StepUILoadingHide(float duration)
        {
            this.duration = duration;
        }
        
        public override void Start()
        {
            // The step only hands the duration to the UI. It returns true on its first Update
            // without waiting for the hide.
            UILoading.Instance.Hide(duration);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
