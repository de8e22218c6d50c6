/*
 * Starts the player's interaction with an event node. The first trigger records a start action
 * and, when the event has an objective, shows the room-objective tutorial. Every trigger then
 * records a triggered action. Events flagged noDialog run their noDialogActions directly with
 * reward cleaning and no-dialog mode; all others open the event dialog, told whether this is the
 * first time.
 */
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventTrigger : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventTrigger(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            Mechanicus.Data.DungeonEvents.DungeonEvent evt = item.GetDungeonEvent();
            // Only the library's tutorial end event stops the exploration music at this point.
            if (evt == ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutorialEndEvent)
            {
                AppendStep(new StepExplorationFmodMusicStop());
            }

            // isFirstTime is taken from IsStarted before the start action is added, then passed on
            // to the dialog task.
            bool isFirstTime = false;
            if (!item.IsStarted)
            {
                isFirstTime = true;

                this.AddAction(new ActionINodeDungeonEventStart(item));

                if (item.GetObjective() != null)
                {
                    yield return Execute(new TaskTutorialPopup(
                        UITutoStoryManager.POSITION.MIDDLE,
                        ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutoExploRoomObjective.messages,
                        SaveManager.Get().dataArk.story.tutoExploRoomObjective
                    ));
                }
            }

            this.AddAction(new ActionDungeonEventTriggered(item));

            if (evt.noDialog)
            {
                yield return Execute(new TaskINodeDungeonEventActionTrigger(item, evt.noDialogActions, true, true));

                // A no-dialog event ends here, so the dialog task below never runs for it.
                yield break;
            }

            yield return Execute(new TaskExploEventDialog(item, true, true, isFirstTime));
        }
    }
}
