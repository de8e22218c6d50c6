/*
 * Timeline step that calls Disable on the control UI when started; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIControlDisable : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIControl>().Disable();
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
