/*
 * Timeline step that hides three UIs on Start, namely the exploration control, the exploration
 * canticle UI and the exploration initiative UI; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIExploControlHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UIExploControl>().Hide();
			UIManager.GetUI<UIExploCanticle>().Hide();
			UIManager.GetUI<UIExploInitiative>().Hide();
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
