/*
 * Runs the node's CleanTriggerEvents once at start and reports done on the first update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeCleanTriggerEvents : StepItem<Node>
	{
		public StepNodeCleanTriggerEvents(Node node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.CleanTriggerEvents();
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
