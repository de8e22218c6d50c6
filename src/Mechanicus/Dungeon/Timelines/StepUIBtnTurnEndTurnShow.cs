/*
 * Timeline step that, on Start, enables the UIStateButton on both the end-turn and the delay
 * buttons, then refreshes the delay button with the flag stored at construction; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnTurnEndTurnShow : Step
	{
		private readonly bool delay;

		public StepUIBtnTurnEndTurnShow(bool delay)
		{
			this.delay = delay;
		}

		public override void Start()
		{
			UIManager.GetUI<UIBtnEndTurn>().GetComponent<UIStateButton>().Enable();
			UIManager.GetUI<UIBtnDelay>().GetComponent<UIStateButton>().Enable();

			UIManager.GetUI<UIBtnDelay>().Refresh(delay);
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
