/*
 * Picks which victory ending to load from the saved story progress. Music is stopped and dungeon
 * state is cleared first. The Scaevola ending is chosen if every mission in scaevolaMissions is
 * done; otherwise the Videx ending if every mission in videxMissions is done; otherwise the
 * default ending. Each branch reports its own game-over label to Unity Analytics, and the two
 * named endings also unlock an achievement before their loading step.
 */
using System.Collections;
using UnityEngine.Analytics;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploEndingVictory : Task
    {
        
        public TaskExploEndingVictory()
        {
        }

        public override IEnumerator Execute()
        {
            FmodConfig.StopMusic();
            DungeonManager.Clean();

            bool victoryScaevola = true;

            // A missing list rules this ending out, while an empty list leaves the flag true
            // because the loop never runs.
            if (AssetLibrary.Get<StoryLibrary>().scaevolaMissions == null)
            {
                victoryScaevola = false;
            }
            else
            {
                foreach (Mission mission in AssetLibrary.Get<StoryLibrary>().scaevolaMissions)
                {
                    // One unfinished mission is enough to rule this ending out. With three
                    // missions and the second not done, the loop stops there and the Videx check
                    // runs next.
                    if (!SaveManager.Get().dataArk.story.IsMissionDone(mission))
                    {
                        victoryScaevola = false;
                        break;
                    }
                }
            }
                
            if (victoryScaevola)
            {
                AnalyticsEvent.GameOver("victory_scaevola", null);
                AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_24));
                AppendStep(new StepUILoadingGoToEndingVictoryScaevola());
            }
            else
            {
                bool victoryVidex = true;

                if (AssetLibrary.Get<StoryLibrary>().videxMissions == null)
                {
                    victoryVidex = false;
                }
                else
                {
                    foreach (Mission mission in AssetLibrary.Get<StoryLibrary>().videxMissions)
                    {
                        if (!SaveManager.Get().dataArk.story.IsMissionDone(mission))
                        {
                            victoryVidex = false;
                            break;
                        }
                    }
                }
                if (victoryVidex)
                {
                    AnalyticsEvent.GameOver("victory_videx", null);
                    AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_23));
                    AppendStep(new StepUILoadingGoToEndingVictoryVidex());
                }
                else
                {
                    AnalyticsEvent.GameOver("victory_default", null);
                    AppendStep(new StepUILoadingGoToEndingVictory());
                }
            }
            yield break;
        }
    }
}
