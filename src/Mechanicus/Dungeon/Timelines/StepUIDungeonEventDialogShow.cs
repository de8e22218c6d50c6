/*
 * Timeline step that, on Start, shows the stored dialog info on the exploration event UI, passing
 * along the flag that says whether it comes from a victory action; Update always returns true.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventDialogShow : Step
	{
		private DungeonEventDialogInfo dialog;
		private readonly bool isVictoryAction;

		public StepUIDungeonEventDialogShow(DungeonEventDialogInfo dialog, bool isVictoryAction)
		{
			this.dialog = dialog;
			this.isVictoryAction = isVictoryAction;
		}

		public override void Start()
		{
			UIManager.GetUI<UIExploEvent>().ShowDialog(dialog, isVictoryAction);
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
