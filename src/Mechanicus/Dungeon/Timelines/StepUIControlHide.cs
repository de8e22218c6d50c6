/*
 * Timeline step that calls Hide on the control UI when started; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIControlHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIControl>().Hide();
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
