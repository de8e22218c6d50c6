/*
 * Timeline step that, when started, has the node's HUD hide the collectable preview on its
 * tactical point bar; Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepHUDTacticalPointBarPreviewHide : StepItem<INodeTacticalPointCollectable>
	{
		public StepHUDTacticalPointBarPreviewHide(INodeTacticalPointCollectable node)
			: base(node)
		{
		}

		public override void Start()
		{
			item.Get().Hud.GetHud<HUDTacticalPointBar>(0).HidePreviewCollectable();
		}

		/// <summary>
		/// Returns true at once without reading deltaTime, so the step keeps no per-frame state.
		/// </summary>
		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{
		}
	}
}
