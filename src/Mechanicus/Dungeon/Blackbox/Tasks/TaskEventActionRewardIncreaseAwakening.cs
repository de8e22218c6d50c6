/*
 * Raises the dungeon's awakening gauge by a set amount. When that raise moves the gauge into
 * another alarm level, it runs the event dialog again for the same node.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionRewardIncreaseAwakening : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		public int						increase;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardIncreaseAwakening(DungeonEventDialogActionReward dialogAction, int increase) : base(dialogAction)
		{
			this.increase = increase;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            // The reward line is queued before the gauge changes; true marks the shared awakening
            // step as an increase.
            AppendStep(new StepUIDungeonEventDialogAddRewardAwakening(this.increase, true));

            // The level is read before the increase so that a change can be detected; an increase
            // that crosses into the next alarm level makes the two reads differ and reopens the
            // dialog.
            AWAKE_LEVEL level = DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel();
			
			yield return Execute(new TaskDungeonAwakeIncrease(increase));

			if (level != DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel())
			{
				yield return Execute(new TaskExploEventDialog(nodeEvent, false, false, false));
			}
		}
	}
}
