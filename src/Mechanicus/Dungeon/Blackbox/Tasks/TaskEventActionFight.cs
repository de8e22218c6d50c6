/*
 * Starts a fight from a dialog choice. It queues the fight action together with the victory
 * actions to run afterwards, and it hides the event UI behind the exploration controls. It then
 * runs TaskEventActionLaunchFight, which decides whether there is a room to fight in. When there
 * is none, the event is closed here instead.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionFight : TaskEventActionTrigger<DungeonEventDialogActionFight>
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private readonly DungeonEventDialogActionFight dialogAction;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionFight(DungeonEventDialogActionFight dialogAction) : base(dialogAction)
		{
			this.dialogAction = dialogAction;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            this.AddAction(new ActionDungeonEventFight(nodeEvent, dialogAction.victoryActions));

            AppendStep(new Timelines.StepUIExploControlShow());
			AppendStep(new Timelines.StepUIDungeonEventHide());

            TaskEventActionLaunchFight task = new TaskEventActionLaunchFight();

            // The override is set after the launch task is built because its constructor has
            // already picked a template; the override also marks the fight as overridden, so it is
            // not added to the ark's battle record.
            if (dialogAction.overrideTemplate)
            {
                task.OverrideTemplate(dialogAction.template);
            }

            yield return Execute(task);

			if (!task.hasFight)
			{
				yield return Execute(new TaskINodeDungeonEventEnd(nodeEvent));
			}
		}
	}
}
