/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it as
 * a cognition reward with the stored value and malus flag, which defaults to false.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardCognition : Step
	{
		private readonly int value;
		private bool malus;

		public StepUIDungeonEventDialogAddRewardCognition(int value, bool malus = false)
		{
			this.value = value;
			this.malus = malus;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardCognition(value, malus);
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
