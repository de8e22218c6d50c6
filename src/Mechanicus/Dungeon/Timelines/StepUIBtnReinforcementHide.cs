/*
 * Timeline step that, on Start, first calls Disable on the reinforcement button and then
 * deactivates that button's game object; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnReinforcementHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIBtnReinforcement>().Disable();
			UIManager.GetUI<Mechanicus.Dungeon.UI.UIBtnReinforcement>().gameObject.SetActive(false);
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
