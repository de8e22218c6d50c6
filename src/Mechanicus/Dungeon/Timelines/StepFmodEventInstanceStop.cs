/*
 * Timeline step that stops a wrapped FMOD event instance, passing the fade duration given at
 * construction (zero by default), and completes on its first Update rather than waiting for the
 * fade to end.
 */
using ZenveVik.Utils.Fmod;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceStop : StepItem<FmodEventInstance>
    {
        private readonly float fadeDuration;

        public StepFmodEventInstanceStop(FmodEventInstance fmodEventInstance, float fadeDuration = 0f) : base(fmodEventInstance)
        {
            this.fadeDuration = fadeDuration;
        }

        public override void Start() => item.Stop(fadeDuration);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
