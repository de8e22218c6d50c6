/*
 * Closes the dungeon event behind the chosen dialog action: once the base trigger has run, it runs
 * the event-ending task for the node and waits for it to finish.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionEnd : TaskEventActionTrigger<DungeonEventDialogActionEnd>
	{
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionEnd(DungeonEventDialogActionEnd dialogAction) : base(dialogAction)
		{
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            yield return Execute(new TaskINodeDungeonEventEnd(nodeEvent));
        }
	}
}
