/*
 * Common base for the reward tasks: it binds each one to a reward dialog action and offers an
 * ADD/SUBSTRACT enum.
 */
using Mechanicus.Data.DungeonEvents;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskEventActionReward : TaskEventActionTrigger<DungeonEventDialogActionReward>
	{
        public enum TYPE
		{
			ADD = 0,
			SUBSTRACT = 1,
		}

		public TaskEventActionReward(DungeonEventDialogActionReward dialogAction) : base(dialogAction)
		{
		}
	}
}
