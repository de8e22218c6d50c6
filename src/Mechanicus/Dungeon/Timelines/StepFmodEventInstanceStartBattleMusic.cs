/*
 * Timeline step that hands an FMOD event instance to FmodConfig.StartBattleMusic with a fade
 * duration of two seconds by default, then completes on its first Update.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceStartBattleMusic : Step
    {
        private readonly FmodEventInstance instance;
        private readonly float fadeDuration;
        public StepFmodEventInstanceStartBattleMusic(FmodEventInstance instance, float fadeDuration = 2f)
        {
            this.fadeDuration = fadeDuration;
            this.instance = instance;
        }

        public override void Start()
        {
            // Battle music is started first. Only then are StopExploMusic and
            // StopMusicPreparationFight called on the SoundLibrary fetched from the asset library,
            // all inside Start.
            ZenveVik.Utils.Fmod.FmodConfig.StartBattleMusic(instance,fadeDuration);
            AssetLibrary.Get<SoundLibrary>().StopExploMusic();
            AssetLibrary.Get<SoundLibrary>().StopMusicPreparationFight();
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
