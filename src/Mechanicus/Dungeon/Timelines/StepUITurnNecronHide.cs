/*
 * Timeline step that hides the Necron turn banner when it starts and completes on its first
 * update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnNecronHide : Step
	{
		public StepUITurnNecronHide()
		{

		}

		public override void Start()
		{
			UIManager.GetUI<UITurn>().HideNecron();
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
