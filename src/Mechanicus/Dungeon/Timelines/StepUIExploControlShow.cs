/*
 * Timeline step that, on Start, shows the exploration control and refreshes the canticle and
 * initiative UIs from the current dungeon state; Update always returns true.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIExploControlShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UIExploControl>().Show();
			// The count shown is canticles minus canticlesUsed; for example, 4 canticles with 1
			// used gives 3.
			UIManager.GetUI<UIExploCanticle>().Refresh(DungeonManager.canticles.Count - DungeonManager.canticlesUsed.Count);
			UIManager.GetUI<UIExploInitiative>().Refresh(SearchNodePlayerConstraints.GetInitiative());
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
