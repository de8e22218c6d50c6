
/*
 * Timeline step that shows the Necron turn banner with optional info text and plays the Necron
 * activity sound. It then holds the timeline for half a second of accumulated delta time before
 * completing.
 */
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnNecronShow : Step
	{
		private float elapsedTime;
		private string info;

		public StepUITurnNecronShow(string info = null)
		{
			elapsedTime = 0f;
			this.info = info;
		}

		public override void Start()
		{
			UIManager.GetUI<UITurn>().ShowNecron(info);
			
			SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_NecronActivity");
		}

		public override bool Update(float deltaTime)
		{
			elapsedTime += deltaTime;
			if (elapsedTime < 0.5f)
			{
				return false;
			}

			return true;
		}

		public override void End()
		{
		}
	}
}
