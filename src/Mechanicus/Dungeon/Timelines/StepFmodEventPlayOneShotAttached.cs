/*
 * Timeline step that plays the FMOD event at the stored path once, attached to a given GameObject,
 * and completes on its first Update.
 */
using ZenveVik.TimeManager;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventPlayOneShotAttached : StepItem<string>
    {
        private GameObject target;
        private float delay;

        public StepFmodEventPlayOneShotAttached(string path, GameObject target, float fadeDuration = 0f) : base(path)
        {
            this.target = target;
        }

        /// <summary>
        /// Returns this step so the delay can be chained onto the constructor call.
        /// </summary>
        public StepFmodEventPlayOneShotAttached SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }
        
        public override void Start()
        {
            // A delay of zero or less, the default, plays at once. A positive delay set through
            // SetDelay schedules the play through TimeManager, so the sound fires after the step
            // has already finished.
            if (delay > 0)
            {
                TimeManager.Delay(delay, () => FmodExtensions.SafePlayOneShotAttached(target, item));
            }
            else
            {
                FmodExtensions.SafePlayOneShotAttached(target, item);
            }
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
