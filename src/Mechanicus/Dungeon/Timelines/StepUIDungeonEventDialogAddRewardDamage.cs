/*
 * Timeline step that, on Start, creates a reward entry on the exploration event UI and sets it to
 * a damage reward. Note the argument order: the amount goes first and the destroyable node second,
 * the reverse of the constructor.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogAddRewardDamage : Step
	{
		private readonly INodeDestroyable nodeDestroyable;
		private readonly int value;

		public StepUIDungeonEventDialogAddRewardDamage(INodeDestroyable nodeDestroyable, int value)
		{
			this.nodeDestroyable = nodeDestroyable;
			this.value = value;
		}

		public override void Start()
		{
			UIReward reward = UIManager.GetUI<UIExploEvent>().CreateReward();
			reward.SetRewardDamage(value, nodeDestroyable);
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
