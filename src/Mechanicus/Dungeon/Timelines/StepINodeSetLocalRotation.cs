/*
 * Sets the pivot's rotation relative to its parent in one step, unlike the rotate step's world
 * angles, and completes immediately. The node must have a pivot.
 */
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeSetLocalRotation : StepItem<INode>
	{
		private Vector3		eulerAngles;

		public StepINodeSetLocalRotation(INode node, Vector3 eulerAngles) :
			base(node)
		{
			this.eulerAngles        = eulerAngles;
		}

		public override void Start()
		{
			this.item.GetPivot().transform.localEulerAngles = eulerAngles;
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
