/*
 * Timeline step that calls StartNoMoreAction on the delay button UI when started; Update returns
 * true on every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnTurnEndTurnStartNoMoreAction : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIBtnDelay>().StartNoMoreAction();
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
