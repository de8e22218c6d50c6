/*
 * Lowers the dungeon's awakening gauge by a set amount for a reward dialog action. It queues the
 * reward line in the dialog before it runs the decrease, then waits for the decrease to finish.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardReduceAwakening : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		[SerializeField]
		private int	reduction;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardReduceAwakening(DungeonEventDialogActionReward dialogAction, int reduction) : base(dialogAction)
		{
			this.reduction = reduction;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            // False marks the shared awakening step as a reduction; the increase task passes true.
            AppendStep(new StepUIDungeonEventDialogAddRewardAwakening(this.reduction, false));

            yield return Execute(new TaskDungeonAwakeDecrease(reduction));
        }
	}
}
