/*
 * Timeline step that calls Hide on the exploration event end UI when started; Update always
 * returns true.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventEndHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<UIExploEventEnd>().Hide();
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
