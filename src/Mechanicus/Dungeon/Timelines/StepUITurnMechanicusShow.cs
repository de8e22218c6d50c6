/*
 * Timeline step that shows the Mechanicus turn banner when it starts. It completes on its first
 * update without waiting, since Update always returns true.
 */
using ZenveVik.AssetLibrary;

using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnMechanicusShow : Step
	{
		private float elapsedTime;

		public StepUITurnMechanicusShow()
		{
			elapsedTime = 0f;
		}

		public override void Start()
		{
			UIManager.GetUI<UITurn>().ShowMechanicus();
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
