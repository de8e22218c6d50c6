/*
 * Timeline step that starts the exploration control's ShowSequence with the stored duration, 3
 * unless another is given; Update returns true on every call and does not track the duration.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIExploControlShowDuration : Step
	{
		private readonly float duration;

		public StepUIExploControlShowDuration(float duration = 3f)
		{
			this.duration = duration;
		}

		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UIExploControl>().ShowSequence(duration);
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
