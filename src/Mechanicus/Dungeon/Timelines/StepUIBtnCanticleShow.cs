/*
 * Timeline step that reactivates the canticle-open UI's game object when started; Update returns
 * true on every call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnCanticleShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UICanticleOpen>().gameObject.SetActive(true);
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
