/*
 * Timeline step that, on Start, hands the dialog info stored at construction to the exploration
 * event UI's ShowDialogActions; Update returns true on every call.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogActionsShow : Step
	{
		private DungeonEventDialogInfo dialog;

		public StepUIDungeonEventDialogActionsShow(DungeonEventDialogInfo dialog)
		{
			this.dialog = dialog;
		}

		public override void Start()
		{
			UIManager.GetUI<UIExploEvent>().ShowDialogActions(dialog);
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
