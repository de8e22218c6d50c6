/*
 * Moves the dungeon pointer's transform to a stored world position instantly at start, and reports
 * done on the first update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeDungeonPointerSetPosition : StepItem<NodeDungeonPointer>
	{
		private Vector3 position;

		public StepNodeDungeonPointerSetPosition(NodeDungeonPointer node, Vector3 position) :
			base(node)
		{
			this.position = position;
		}

		public override void Start()
		{
			item.transform.position = position;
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
