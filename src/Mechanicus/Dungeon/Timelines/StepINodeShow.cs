/*
 * Activates the node's game object on start and reports done at once, reversing the hide step.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeShow : StepItem<INode>
	{
        public StepINodeShow(INode node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Get().gameObject.SetActive(true);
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
