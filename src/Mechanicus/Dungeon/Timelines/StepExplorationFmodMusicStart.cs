/*
 * Starts the exploration music through the SoundLibrary fetched from AssetLibrary in Start and
 * completes on the first Update without waiting on playback.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepExplorationFmodMusicStart : Step
    {
        public StepExplorationFmodMusicStart()
        {
        }

        public override void Start()
        {
            AssetLibrary.Get<SoundLibrary>().StartExploMusic();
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
