/*
 * Updates a dungeon event node's current dialog and queues the UI steps that show it. When the
 * dialog has a character, its descriptions that carry one are turned into story messages shown in
 * sequence first. After that, the dialog info built for this node is shown along with its action
 * choices. A null dialog is still passed to the update effect but queues no steps.
 */
using System.Collections.Generic;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonEventDialogShow : Action
    {
        private INodeDungeonEvent                nodeDungeonEvent;
        private DungeonEventDialog               dungeonEventDialog;
        /// <summary>
        /// Passed to the dialog show step; defaults to false.
        /// </summary>
        private readonly bool                    isVictoryAction;

        public ActionDungeonEventDialogShow( INodeDungeonEvent nodeDungeonEvent, DungeonEventDialog dungeonEventDialog , bool isVictoryAction = false)
        {
            this.nodeDungeonEvent  = nodeDungeonEvent;
            this.dungeonEventDialog = dungeonEventDialog;
            this.isVictoryAction = isVictoryAction;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeDungeonEventUpdateDialog(nodeDungeonEvent, dungeonEventDialog));
        }

        public override void ManageSteps()
        {
            if (dungeonEventDialog != null)
            {
                // The story sequence is built only when HasCharacter is true; otherwise only the
                // dialog box and its actions below are shown.
                if (dungeonEventDialog.HasCharacter())
                {
                    //story manager show story message sequentielle
                    List<StoryMessage> storyMessages = new List<StoryMessage>();
                    foreach (DungeonEventDialogDescription dungeonEventDialogModel in dungeonEventDialog.descriptions)
                    {
                        // Descriptions without a character are skipped, so the story list can hold
                        // fewer messages than the dialog has descriptions.
                        if (dungeonEventDialogModel.character == null)
                        {
                            continue;    
                        }
                        StoryMessage newStoryMessage = new StoryMessage();
                        newStoryMessage.text       = dungeonEventDialogModel.description;
                        newStoryMessage.character  = dungeonEventDialogModel.character;
                        newStoryMessage.oneSentence = dungeonEventDialogModel.onlyOneSentence;
                        newStoryMessage.oneSoundEventOnly = dungeonEventDialogModel.oneSoundEventOnly;
                        newStoryMessage.dialogEvent = dungeonEventDialogModel.customFmodEvent;
                        storyMessages.Add(newStoryMessage);
                    }
                    AppendStep(new StepUIStoryMainShow(storyMessages));
                }

                {
                    // Runs for every non-null dialog, after any story sequence has been queued, so
                    // the story plays before the dialog box and its action choices appear.
                    DungeonEventDialogInfo dialogInfo = dungeonEventDialog.GetDialogInfo(nodeDungeonEvent);
                    AppendStep(new StepUIDungeonEventDialogShow(dialogInfo, isVictoryAction));
                    AppendStep(new StepUIDungeonEventDialogActionsShow(dialogInfo));
                }
            }
        }
    }
}
