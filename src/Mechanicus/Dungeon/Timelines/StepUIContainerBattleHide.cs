/*
 * Timeline step that calls Hide on the battle container UI when started; Update returns true on
 * every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerBattleHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerBattle>().Hide();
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
