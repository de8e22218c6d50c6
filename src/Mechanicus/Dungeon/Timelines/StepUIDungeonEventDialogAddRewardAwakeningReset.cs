/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and marks it as
 * an awakening reset.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardAwakeningReset : Step
	{
		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardAwakeningReset();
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
