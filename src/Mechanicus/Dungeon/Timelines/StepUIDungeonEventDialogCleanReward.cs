/*
 * Timeline step that calls CleanReward on the exploration event UI when started; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogCleanReward : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIExploEvent>().CleanReward();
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
