/*
 * Timeline step that calls Show on the UIContainerCommon UI when started; Update returns true on
 * every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerCommunShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerCommon>().Show();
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
