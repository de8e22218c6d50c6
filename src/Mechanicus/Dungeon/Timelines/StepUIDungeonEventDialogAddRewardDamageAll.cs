/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * a damage-all reward of the stored value.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardDamageAll : Step
	{
		private readonly int value;

		public StepUIDungeonEventDialogAddRewardDamageAll(int value)
		{
			this.value = value;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardDamageAll(value);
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
