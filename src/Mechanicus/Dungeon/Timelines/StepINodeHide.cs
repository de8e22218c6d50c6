/*
 * Deactivates the node's game object on start and reports done in the same frame; the show step
 * reverses it.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeHide : StepItem<INode>
	{
		public StepINodeHide(INode node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Get().gameObject.SetActive(false);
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
