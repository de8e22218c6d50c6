/*
 * Deals damage to a single unit as the result of a reward dialog action. It queues one damage
 * action for that unit, then shakes the camera, refreshes the deploy panel and adds a damage line
 * naming the unit to the dialog. Unlike the group version, it does not show the exploration
 * controls.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskEventActionRewardDamageUnit : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private int 							        damage;
        private Mechanicus.Data.Entities.EntityLife.TYPE           type;
        private INodeDestroyable    unit;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardDamageUnit(DungeonEventDialogActionReward dialogAction, int damage, INodeDestroyable unit) : base(dialogAction)
		{
			this.damage = damage;
            this.unit = unit;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            this.AddAction(new ActionDungeonINodeDestroyableDamage(this.unit, this.type, this.damage));

            this.AppendStep(new StepUICameraShake(UIManager.cameraShake));
            this.AppendStep(new StepUIExploDeployRefresh());
            this.AppendStep(new StepUIDungeonEventDialogAddRewardDamage(this.unit, this.damage));
        }
	}
}
