/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * a cartography reward using the stored DungeonEventDialogAction.ROOMTILE_REVEAL value; Update
 * always returns true.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardCartography : Step
	{
		private DungeonEventDialogAction.ROOMTILE_REVEAL reveal;

		public StepUIDungeonEventDialogAddRewardCartography(DungeonEventDialogAction.ROOMTILE_REVEAL reveal)
		{
			this.reveal = reveal;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardCartography(reveal);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{
		}
	}
}
