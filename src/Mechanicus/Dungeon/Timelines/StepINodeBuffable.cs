/*
 * Base for timeline steps that act on a buff-holding node. It stores that node for subclasses and
 * reports done on its first Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeBuffable : Step
	{
		protected readonly INodeBuffable nodeBuffable;

		protected StepINodeBuffable(INodeBuffable nodeBuffable)
		{
			this.nodeBuffable = nodeBuffable;
		}

		public override void Start()
		{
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
