/*
 * Replaces the shown dialog with another dialog of the same dungeon event: after the base trigger
 * runs, it looks up the dialog whose id the action names and queues an action that shows it.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionChangeDialog : TaskEventActionTrigger<DungeonEventDialogActionChangeDialog>
    {
        /*
		 * @CONSTRUCTOR
		 */

        public TaskEventActionChangeDialog(DungeonEventDialogActionChangeDialog dialogAction) : base(dialogAction)
        {
        }

        /*
		 * @OVERRIDE Task.
		 */

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            var newDialog = nodeEvent.GetDungeonEvent().GetDialog(dialogAction.id);

            // The base class's isVictoryAction flag is passed on unchanged to the show action.
            this.AddAction(new ActionDungeonEventDialogShow(nodeEvent, newDialog, isVictoryAction));
        }
    }
}
