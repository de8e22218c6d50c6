/*
 * Sets the necron initiative for the player's next battle from a reward dialog action and shows
 * the new value in the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardNecronInitiative : TaskEventActionReward
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private readonly int	value;

		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionRewardNecronInitiative(DungeonEventDialogActionRewardNecronInitiative dialogAction, int value) : base(dialogAction)
		{
			this.value = value;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

			// Any positive value is shown as a malus, while zero and negative values are not; for
			// example, 2 gives true and -1 gives false.
			bool malus = value > 0;

            AppendStep(new StepUIDungeonEventDialogSetRewardInitiative(this.value, malus));

            // The value is applied through a game effect on the player's Mechanicus node rather
            // than queued as an action.
            Apply(new GameEffectNodePlayerSetNecronInitiativeInNextBattle(DungeonManager.GetMechanicus(), value));
		}
	}
}
