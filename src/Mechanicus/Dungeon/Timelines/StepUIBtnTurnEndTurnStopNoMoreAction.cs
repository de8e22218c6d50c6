/*
 * Timeline step that calls StopNoMoreAction on the delay button UI when started; Update returns
 * true on every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnTurnEndTurnStopNoMoreAction : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIBtnDelay>().StopNoMoreAction();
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
