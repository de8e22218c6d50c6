/*
 * Heavy grav cannon attack whose whole sequence is queued by SingleShot inside Attack, with the
 * grav cannon VFX fired from the slot's weapon point; BeginAttack and EndAttack add no steps. Both
 * IsLoaded overrides return false, so the plain attack VFX event is used. The hit-end event passed
 * to SingleShot comes from GetEndEvent rather than Attack_Hit_End.
 */
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Customizations;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestAttackHeavyGravCannon : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackHeavyGravCannon () : base()
		{
		}
		
		public override void BeginAttack()
		{
			
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			this.SingleShot<VFXHeavyGravCannonContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().heavyGravCannonAttack, NodeConfig.EVENT.Attack_Hit, GetEndEvent(), GetPoint(), GetAttackEndTrigger());
		}
		
		public override void EndAttack()
		{
			
		}
		
		private string GetPoint()
		{
			switch (slot)
			{
			// Each slot maps to its own attach point name, and an unlisted slot falls back to the
			// left point.
			case SLOT.WEAPON_LEFT: return "POINT_VFX_HEAVY_GRAV_CANNON_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_HEAVY_GRAV_CANNON_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_HEAVY_GRAV_CANNON_LVL_1_WEAPON_LEFT";
			}
		}
		
		override protected bool IsLoadedLeft()
		{
			return false;
		}
		
		override protected bool IsLoadedRight()
		{
			return false;
		}
	}
}
