/*
 * Timeline step that, on Start, shows the exploration event UI for the stored event node, passing
 * the flag that marks whether this is the first time; Update always returns true.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventShow : Step
	{
		private INodeDungeonEvent nodeEvent;
		private bool isFirstTime;

		public StepUIDungeonEventShow(INodeDungeonEvent nodeEvent, bool isFirstTime)
		{
			this.nodeEvent = nodeEvent;
			this.isFirstTime = isFirstTime;
		}

		public override void Start()
		{
			UIManager.GetUI<UIExploEvent>().Show(nodeEvent, isFirstTime);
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
