/*
 * Calls Destroy on the generator node's model when the step starts, then reports done immediately.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeGeneratorDestroy : StepItem<NodeGenerator>
	{
		public StepNodeGeneratorDestroy(NodeGenerator node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Model.Destroy();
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
