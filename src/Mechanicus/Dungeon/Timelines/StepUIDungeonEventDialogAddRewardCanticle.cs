/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * the stored canticle. Update returns true on every call, whatever deltaTime is.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardCanticle : Step
	{
		private readonly Canticle canticle;
		private readonly int progress;

		public StepUIDungeonEventDialogAddRewardCanticle(Canticle canticle, int progress)
		{
			this.canticle = canticle;
			this.progress = progress;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardCanticle(canticle);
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
