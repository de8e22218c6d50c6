/*
 * Timeline step that fills the turn-order panel with the turn manager's current entity list when
 * it starts, then completes immediately.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnEntitiesRefresh : Step
	{
		public StepUITurnEntitiesRefresh()
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UITurnEntities>().Refresh(BattleManager.TurnManager.GetTurnEntities());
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
