/*
 * Timeline step that, on Start, refreshes the reinforcement button with the start and maximum
 * points given to its constructor and then enables the button. Both values are fixed when the step
 * is built and never change; Update always returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnReinforcementShow : Step
	{
		private readonly int startPoint;
		private readonly int maxPoint;

		public StepUIBtnReinforcementShow(int startPoint, int maxPoint)
		{
			this.startPoint = startPoint;
			this.maxPoint = maxPoint;
		}

		public override void Start()
		{
			UIManager.GetUI<UIBtnReinforcement>().Refresh(startPoint, maxPoint);
			UIManager.GetUI<Mechanicus.Dungeon.UI.UIBtnReinforcement>().Enable();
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
