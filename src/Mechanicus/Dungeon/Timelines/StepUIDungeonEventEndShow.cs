/*
 * Timeline step that calls Show on the exploration event end UI when started; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventEndShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIExploEventEnd>().Show();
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
