/*
 * Timeline step that, on Start, asks the exploration events preview UI to hide the entry for its
 * stored event node; Update always returns true.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUIDungeonEventTriggerHide : StepItem<INodeDungeonEvent>
	{
		public StepUIDungeonEventTriggerHide(INodeDungeonEvent nodeEvent) : base(nodeEvent)
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UIExploEventsPreview>().Hide(item);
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
