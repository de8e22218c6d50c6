/*
 * Timeline step with no state that, on Start, calls StartMusicPreparationFight on the SoundLibrary
 * fetched from the asset library, then completes on its first Update.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceStartMusicPreparationFight : Step
    {
        public StepFmodEventInstanceStartMusicPreparationFight()
        {
        }

        public override void Start()
        {
            AssetLibrary.Get<SoundLibrary>().StartMusicPreparationFight();
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
