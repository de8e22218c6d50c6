/*
 * Timeline step with no state that calls StartCtanLiftFalling on the SoundLibrary fetched from the
 * asset library, then completes on its first Update.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using FMOD;
using Mechanicus.Dungeon.Data.Libraries;
using Debug = UnityEngine.Debug;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepSoundStartCtanLiftFalling : Step
    {
        public StepSoundStartCtanLiftFalling()
        {
        }

        public override void Start()
        {
            AssetLibrary.Get<SoundLibrary>().StartCtanLiftFalling();
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
