/*
 * Heals one unit by a given value for a reward dialog action: it queues a single heal action,
 * refreshes the deploy panel and adds a heal line naming the unit to the dialog, without showing
 * the exploration controls.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionRewardHealUnit : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private int 							value;
        private Mechanicus.Data.Entities.EntityLife.TYPE   type;
        private INodeDestroyable                unit;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardHealUnit(DungeonEventDialogActionReward dialogAction, INodeDestroyable unit, int value) : base(dialogAction)
		{
			// The constructor takes the unit before the value, the reverse of
			// TaskEventActionRewardDamageUnit, which takes the damage before the unit.
			this.value = value;
            this.unit = unit;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            this.AddAction(new ActionDungeonINodeDestroyableHeal(this.unit, this.type, this.value));

			AppendStep(new StepUIExploDeployRefresh());
			AppendStep(new StepUIDungeonEventDialogAddRewardHeal(this.unit, this.value));
		}
	}
}
