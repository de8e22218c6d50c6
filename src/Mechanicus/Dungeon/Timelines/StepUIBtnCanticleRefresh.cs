/*
 * Timeline step that passes its stored integer item to the Refresh method of the canticle-open UI
 * when started; Update returns true on every call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIBtnCanticleRefresh : StepItem<int>
	{
		public StepUIBtnCanticleRefresh(int item) : base(item)
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UICanticleOpen>().Refresh(item);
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
