/*
 * Timeline step that hides the Mechanicus turn banner through the turn UI when it starts. Update
 * returns true, so the step ends at once.
 */
using ZenveVik.AssetLibrary;

using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnMechanicusHide : Step
	{
		public StepUITurnMechanicusHide()
		{

		}

		public override void Start()
		{
			UIManager.GetUI<UITurn>().HideMechanicus();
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
