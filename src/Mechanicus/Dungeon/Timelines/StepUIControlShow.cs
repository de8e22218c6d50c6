/*
 * Timeline step that calls Show on the control UI when started; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIControlShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIControl>().Show();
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
