/*
 * Deals the same damage to every unit in a list as the result of a reward dialog action. One
 * damage action is queued per unit. Four timeline steps then follow in order: show the exploration
 * controls for three seconds, shake the camera, refresh the deploy panel, and add one group damage
 * line with the shared amount to the dialog.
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
	public class TaskEventActionRewardDamageGroup : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private int 							        damage;
        private Mechanicus.Data.Entities.EntityLife.TYPE           type;
        private List<INodeDestroyable>                  units;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardDamageGroup(DungeonEventDialogActionReward dialogAction, List<INodeDestroyable> units, int damage) : base(dialogAction)
		{
			this.damage = damage;
            this.units = units;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            // An empty list queues no damage but still appends every UI step, so the dialog
            // reports the damage anyway.
            foreach (INodeDestroyable destroyable in this.units)
            {
                this.AddAction(new ActionDungeonINodeDestroyableDamage(destroyable, this.type, this.damage));
            }

            this.AppendStep(new StepUIExploControlShowDuration(3f));
            this.AppendStep(new StepUICameraShake(UIManager.cameraShake));
            this.AppendStep(new StepUIExploDeployRefresh());
            this.AppendStep(new StepUIDungeonEventDialogAddRewardDamageAll(this.damage));
        }
	}
}
