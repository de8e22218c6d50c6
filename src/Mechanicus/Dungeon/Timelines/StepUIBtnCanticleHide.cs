/*
 * Timeline step that deactivates the canticle-open UI's game object when started; Update returns
 * true on every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnCanticleHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UICanticleOpen>().gameObject.SetActive(false);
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
