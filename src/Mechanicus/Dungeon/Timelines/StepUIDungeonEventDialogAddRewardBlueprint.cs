/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * show the blueprint given to the constructor; Update returns true on every call.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardBlueprint : Step
	{
		private readonly Blueprint blueprint;

		public StepUIDungeonEventDialogAddRewardBlueprint(Blueprint blueprint)
		{
			this.blueprint = blueprint;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardBlueprint(blueprint);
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
