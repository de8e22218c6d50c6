/*
 * Timeline step that calls Show on the battle container UI when started; Update returns true on
 * every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerBattleShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerBattle>().Show();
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
