/*
 * Changes no game state and only queues the UI steps that bring up the battle screen. In order, it
 * shows the battle, shared and HUD containers and the meta UI. It shows the awakening gauge only
 * when the dungeon constraints enable it, then hides skills and updates cognition points for the
 * Mechanicus entity.
 */
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionBattleShow : Action
	{
		public override void ManageGameEffects()
		{
		}

		public override void ManageSteps()
		{
			AppendStep(new StepUIContainerBattleShow());
			AppendStep(new StepUIContainerCommunShow());
			AppendStep(new StepHudContainerShow(UIManager.containerHudBattle));
			AppendStep(new StepUIMetaShow());
			if (SearchDungeonConstraints.AwakeningGaugeActive())
			{
				AppendStep(new StepUIDungeonAwakeShow());
			}
			AppendStep(new StepUISkillsHide());
			AppendStep(new StepUICognitionPointsUpdate(Data.Level.DungeonManager.GetMechanicus()));
		}
	}
}
