/*
 * Closes a finished dungeon event. It records the end action, queues exploration music with a
 * one-second wait, and shows the end-of-fight tutorial for fight events. It then refreshes mission
 * objectives and checks whether exploration is over. End receives that check's result and either
 * runs the victory task or refreshes the map's events and returns to idle.
 */
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventEnd : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventEnd(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeDungeonEventEnd(item));

            AppendStep(new StepExplorationFmodMusicStart().SetWaitTime(1));
            if (item.GetDungeonEvent().type == Mechanicus.Data.DungeonEvents.DungeonEvent.TYPE.FIGHT)
            {
                yield return Execute(new TaskTutorialPopup(
                    UITutoStoryManager.POSITION.MIDDLE,
                    ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutoExploEndEventFight.messages,
                    SaveManager.Get().dataArk.story.tutoExploEndEventFight
                ));
            }

            yield return Execute(new TaskDungeonObjectivesRefresh(DungeonManager.mission));
            // End is handed to the check task as a callback taking a bool, so the outcome is
            // decided by that task, not here.
            yield return Execute(new TaskExploCheckEnd(new System.Func<bool, IEnumerator>(End)));
        }

        /// <summary>
        /// With ended true only the victory task runs; otherwise the map events are refreshed
        /// before exploration goes back to idle.
        /// </summary>
        private IEnumerator End(bool ended)
        {
            if (ended)
            {
                yield return Execute(new TaskExploVictory());

                yield break;
            }

            yield return Execute(new TaskMapEventRefresh(DungeonManager.map));
            yield return Execute(new TaskExploRefreshIdle());
        }
    }
}
