/*
 * Timeline step that calls RefreshEvacuateButton on the exploration control UI when started;
 * Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIExploControlRefreshEvacuate : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIExploControl>().RefreshEvacuateButton();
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
