/*
 * Timeline step that calls Show on the exploration container UI when started; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerExploShow : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerExplo>().Show();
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
