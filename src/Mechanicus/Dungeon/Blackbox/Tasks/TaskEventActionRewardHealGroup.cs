/*
 * Heals every unit in a list by the same value for a reward dialog action. A heal action is queued
 * for each unit. The timeline then shows the exploration controls for three seconds, refreshes the
 * deploy panel and adds one group heal line with the value; no camera shake is used.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionRewardHealGroup : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private int 							value;
        private Mechanicus.Data.Entities.EntityLife.TYPE   type;
        private List<INodeDestroyable>          units;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardHealGroup(DungeonEventDialogActionReward dialogAction, List<INodeDestroyable> units, int value) : base(dialogAction)
		{
			this.value = value;
            this.units = units;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            // With an empty list nothing is healed, yet the steps still run and the dialog still
            // shows the heal.
            foreach (INodeDestroyable destroyable in this.units)
            {
                this.AddAction(new ActionDungeonINodeDestroyableHeal(destroyable, this.type, this.value));
            }

            AppendStep(new StepUIExploControlShowDuration(3f));
			AppendStep(new StepUIExploDeployRefresh());
			AppendStep(new StepUIDungeonEventDialogAddRewardHealAll(this.value));
		}
	}
}
