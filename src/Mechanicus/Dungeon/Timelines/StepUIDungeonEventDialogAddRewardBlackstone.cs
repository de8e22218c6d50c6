/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * a blackstone reward of the stored value, always passing true as the second argument.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardBlackstone : Step
	{
		private readonly int value;

		public StepUIDungeonEventDialogAddRewardBlackstone(int value)
		{
			this.value = value;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardBlackstone(value, true);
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
