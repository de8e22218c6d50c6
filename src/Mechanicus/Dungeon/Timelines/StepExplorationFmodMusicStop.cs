/*
 * Stops the exploration music through the SoundLibrary fetched from AssetLibrary in Start and
 * completes on the first Update.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepExplorationFmodMusicStop : Step
    {
        public StepExplorationFmodMusicStop()
        {
        }

        public override void Start()
        {
            AssetLibrary.Get<SoundLibrary>().StopExploMusic();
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
