/*
 * Starts ambiance sound for a two-second value. It uses the EKROPIS tileset when no mission is set
 * and the mission's tileset otherwise. The story flag is true only for the ctanMission from
 * StoryLibrary.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using ZenveVik.AssetLibrary;
    using Mechanicus.Data.Libraries;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Data.Level;

    public class TaskExploStartAmbiance : Task, ITaskInstant
    {
        public TaskExploStartAmbiance()
        {
        }

        // ROUTINE
        public override IEnumerator Execute()
        {
            var soundLibrary = AssetLibrary.Get<SoundLibrary>();
            var tileset = Room.TILESET.EKROPIS;
            var hackStory = false;
            if (DungeonManager.mission != null)
            {
                if (DungeonManager.mission == AssetLibrary.Get<StoryLibrary>().ctanMission)
                {
                    hackStory = true;
                }

                tileset = DungeonManager.mission.tileset;
            }

            soundLibrary.StartAmbiance(tileset, 2f, hackStory);
            yield break;
        }
    }
}
