/*
 * Handles a cancel choice in a dungeon event dialog: once the shared trigger work in the base
 * class has run, it runs the task that puts exploration back into its idle state and waits for it
 * to finish.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionCancel : TaskEventActionTrigger<DungeonEventDialogActionCancel>
	{	
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionCancel(DungeonEventDialogActionCancel dialogAction) : base(dialogAction)
		{
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            yield return Execute(new TaskExploRefreshIdle());
        }
	}
}
