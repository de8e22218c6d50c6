/*
 * Empties the dungeon's awakening gauge by decreasing it by its whole current value, after
 * queueing a reset line in the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionRewardResetAwakening : TaskEventActionReward
	{	
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardResetAwakening(DungeonEventDialogActionReward dialogAction) : base(dialogAction)
		{
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();
			
			AppendStep(new StepUIDungeonEventDialogAddRewardAwakeningReset());
			
			// The gauge is read when this line runs, so the decrease matches its value at that
			// moment; a gauge at 7 is decreased by 7.
			yield return Execute(new TaskDungeonAwakeDecrease(DungeonManager.dungeonAwakeGauge.GetAwakeValue()));
		}
	}
}
