/*
 * Fires a named event on the node once when the step starts, then reports done immediately.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeTriggerEvent : StepItem<Node>
	{
		private NodeConfig.EVENT eventName;

		public StepNodeTriggerEvent(Node node, NodeConfig.EVENT eventName) :
			base(node)
		{
			this.eventName = eventName;
		}

		public override void Start()
		{
			// The enum member's name is passed as the event string.
			item.TriggerEvent(eventName.ToString());
		}

		public override bool Update(float deltaTime)
		{
			return (true);
		}

		public override void End()
		{
		}
	}
}
