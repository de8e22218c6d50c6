/*
 * Timeline step that schedules a single play of the FMOD event at the stored path through
 * TimeManager after the given delay, attached to the main camera. It completes on its first
 * Update.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Rendering;
using ZenveVik.TimeManager;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventPlayOneShotDelayed : StepItem<string>
    {
        private float delay;

        public StepFmodEventPlayOneShotDelayed(string path, float delay = 0f, float fadeDuration = 0f) : base(path)
        {
            this.delay = delay;
        }
        
        public override void Start() => TimeManager.Delay(delay, () => {
            // Camera.main is read only when the delayed callback fires.
            FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, item);
        });

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
