/*
 * Timeline step that calls Hide on the cinematic UI when started; Update returns true on every
 * call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICinematicHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICinematic>().Hide();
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
