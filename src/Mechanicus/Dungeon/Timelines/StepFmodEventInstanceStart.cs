/*
 * Timeline step that starts a wrapped FMOD event instance with the fade duration given at
 * construction (zero by default), then completes on its first Update without waiting for any fade
 * to finish.
 */
using ZenveVik.Utils.Fmod;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceStart : StepItem<FmodEventInstance>
    {
        private readonly float fadeDuration;

        public StepFmodEventInstanceStart(FmodEventInstance fmodEventInstance, float fadeDuration = 0f) : base(fmodEventInstance)
        {
            this.fadeDuration = fadeDuration;
        }
        
        public override void Start() => item.Start(fadeDuration);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
