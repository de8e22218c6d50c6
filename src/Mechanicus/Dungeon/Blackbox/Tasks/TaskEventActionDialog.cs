/*
 * Turns a dialog action's descriptions into story messages and plays them in the main story UI.
 * Each description maps field for field onto one StoryManager.StoryMessage, and the messages keep
 * the order of the descriptions. The whole list is appended as a single timeline step. The task
 * then waits until the timeline is empty, so anything that runs after this task starts only once
 * the story has been shown.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.DungeonEvents;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionDialog : TaskEventActionTrigger<DungeonEventDialogActionDialog>
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private readonly DungeonEventDialogActionDialog dialogAction;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionDialog(DungeonEventDialogActionDialog dialogAction) : base(dialogAction)
		{
            this.dialogAction = dialogAction;
        }
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            var storyMessages = new List<StoryManager.StoryMessage>();

            // An empty descriptions list still appends the step, with no messages in it.
            foreach (DungeonEventDialogDescription description in dialogAction.descriptions)
            {
                var storyMessage = new StoryManager.StoryMessage();
                storyMessage.text = description.description;
                storyMessage.character = description.character;
                storyMessage.oneSentence = description.onlyOneSentence;
                storyMessage.oneSoundEventOnly = description.oneSoundEventOnly;
                // The custom sound event from the description is carried over as the message's
                // dialog event.
                storyMessage.dialogEvent = description.customFmodEvent;

                storyMessages.Add(storyMessage);
            }

            AppendStep(new Timelines.StepUIStoryMainShow(storyMessages));
            yield return WaitUntilTimelineEmpty.Default;
        }
	}
}
