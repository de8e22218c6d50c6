/*
 * Timeline step that calls RefreshLifes on the exploration deploy UI when started; Update returns
 * true on every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIExploDeployRefresh : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIExploDeploy>().RefreshLifes();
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
