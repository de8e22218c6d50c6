/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * a heal-all reward of the stored value.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardHealAll : Step
	{
		private readonly int value;

		public StepUIDungeonEventDialogAddRewardHealAll(int value)
		{
			this.value = value;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardHealAll(value);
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
