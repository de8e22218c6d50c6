/*
 * Starts the teleport effect on a mechanicus material renderer found under a playable node's
 * renderer. It does not move the node; StepINodeTeleport sets positions.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeTeleport : StepItem<INodePlayable>
	{
		public StepNodeTeleport(INodePlayable item) :
			base(item)
		{
		}

		public override void Start()
		{
			// A missing node, renderer or mechanicus material renderer makes the step a silent
			// no-op.
			if (item == null) 
			{
				return;
			}

			if (item.GetNodeRenderer() == null)
			{
				return;
			}

			// GetComponentInChildren also checks the renderer's own object and, by default, skips
			// inactive children.
			var nrMechanicus = item.GetNodeRenderer().GetComponentInChildren<NodeRendererMaterialMechanicus>();
			if (nrMechanicus == null) 
			{
				return;
			}

			nrMechanicus.Teleport();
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
