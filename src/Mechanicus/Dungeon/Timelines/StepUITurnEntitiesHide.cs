/*
 * Timeline step that hides the turn-order entities panel when it starts and completes on its first
 * update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnEntitiesHide : Step
	{
		public StepUITurnEntitiesHide()
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UITurnEntities>().Hide();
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
