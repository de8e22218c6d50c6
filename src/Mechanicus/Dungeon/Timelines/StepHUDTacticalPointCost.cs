/*
 * Steps that show and hide an indexed tactical-point cost label in the world HUD. Show passes a
 * world position, the main camera of BattleManager.engine3D, npCost and a color to the
 * HUDTacticalPointCost at its index. A hide step must be given the same SetIndex value, 0 by
 * default, to reach the same widget. Both end on their first Update.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepHUDTacticalPointCostHide : Step
	{
		private int index;

		public StepHUDTacticalPointCostHide()
		{

		}

		public StepHUDTacticalPointCostHide SetIndex(int index)
		{
			this.index = index;
			return this;
		}

		public override void Start()
		{
			HUDManager.HUDWorld.GetHud<HUDTacticalPointCost>(index).Hide();
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}

	public class StepHUDTacticalPointCostShow : Step
	{
		private int index;
		private Vector3 position;
		private int npCost;
		private Color color;

		public StepHUDTacticalPointCostShow(Vector3 position, int npCost,Color color)
		{
			this.position = position;
			this.npCost = npCost;
			this.color = color;
		}

		public StepHUDTacticalPointCostShow SetIndex(int index)
		{
			this.index = index;
			return this;
		}

		public override void Start()
		{
			HUDManager.HUDWorld.GetHud<HUDTacticalPointCost>(index).Show(position, BattleManager.engine3D.MainCamera, npCost, color);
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
