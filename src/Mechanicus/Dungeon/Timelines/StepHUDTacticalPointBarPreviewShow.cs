/*
 * Timeline step that, when started, has the node's HUD show the collectable preview on its
 * tactical point bar; Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepHUDTacticalPointBarPreviewShow : StepItem<INodeTacticalPointCollectable>
	{
		private int nbTacticalPoint;
		private bool enable;

		public StepHUDTacticalPointBarPreviewShow(INodeTacticalPointCollectable node, int nbTacticalPoint, bool enable)
			: base(node)
		{
			this.nbTacticalPoint = nbTacticalPoint;
			this.enable = enable;
		}

		public override void Start()
		{
			// The HUD is looked up through item.Get() when Start runs, not in the constructor.
			item.Get().Hud.GetHud<HUDTacticalPointBar>(0).ShowPreviewCollectable();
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
