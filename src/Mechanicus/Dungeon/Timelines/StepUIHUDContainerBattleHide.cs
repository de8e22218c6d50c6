/*
 * Timeline step that deactivates the game object of the battle HUD container held by UIManager on
 * Start; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIHUDContainerBattleHide : Step
	{
		public override void Start()
		{
			UIManager.containerHudBattle.gameObject.SetActive(false);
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
