/*
 * Timeline step that calls the shared FmodConfig.StopBattleMusic with a fade duration, zero by
 * default; it holds no instance of its own and completes on its first Update.
 */
using ZenveVik.Utils.Fmod;
using DG.Tweening;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceStopBattleMusic : Step
    {
        private readonly float fadeDuration;
        public StepFmodEventInstanceStopBattleMusic(float fadeDuration = 0f)
        {
            this.fadeDuration = fadeDuration;
        }

        public override void Start() => FmodConfig.StopBattleMusic(fadeDuration);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
