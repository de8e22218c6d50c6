/*
 * Timeline step that calls Show on the cinematic UI when started; Update returns true on every
 * call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICinematicShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICinematic>().Show();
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
