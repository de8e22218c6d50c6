/*
 * Timeline step that, on Start, passes the stored mission, message text and success flag to
 * ShowDialog on the exploration event end UI; Update returns true on every call.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventEndDialogShow : Step
	{
		private readonly Mission mission;
		private readonly string message;
		private readonly bool success;

		public StepUIDungeonEventEndDialogShow(Mission mission, string message, bool success)
		{
			this.mission = mission;
			this.message = message;
			this.success = success;
		}

		public override void Start()
		{
			UIManager.GetUI<UIExploEventEnd>().ShowDialog(mission, message, success);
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
