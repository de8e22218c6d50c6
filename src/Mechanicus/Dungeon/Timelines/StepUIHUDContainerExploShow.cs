/*
 * Timeline step that activates the game object of the exploration HUD container held by UIManager
 * on Start; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIHUDContainerExploShow : Step
	{
		public override void Start()
		{
			UIManager.containerHudExplo.gameObject.SetActive(true);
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
