/*
 * Timeline step that calls Hide on the exploration container UI when started; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIContainerExploHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIContainerExplo>().Hide();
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
