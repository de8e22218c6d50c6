/*
 * Timeline step that, on Start, disables the UIStateButton component found on the end-turn
 * button's game object; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnTurnEndDisable : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIBtnEndTurn>().GetComponent<UIStateButton>().Disable();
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
