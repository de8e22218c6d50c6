/*
 * Timeline step that shows the turn-order entities panel when it starts and completes on its first
 * update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnEntitiesShow : Step
	{
		public StepUITurnEntitiesShow()
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UITurnEntities>().Show();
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
