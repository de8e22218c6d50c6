/*
 * Timeline step that calls Hide on the UIContainerCommon UI when started; Update returns true on
 * every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerCommunHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerCommon>().Hide();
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
