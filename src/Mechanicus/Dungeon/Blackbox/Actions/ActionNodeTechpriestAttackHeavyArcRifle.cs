/*
 * Heavy arc rifle attack whose whole sequence is queued by SingleShot inside Attack, with the
 * heavy arc rifle VFX fired from the slot's weapon point; BeginAttack and EndAttack add no steps.
 * SingleShot receives the slot's attack and end triggers and the hit and hit-end events. Both
 * IsLoaded overrides return true, so it also receives the loaded attack VFX event.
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
	public class ActionNodeTechpriestAttackHeavyArcRifle : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackHeavyArcRifle () : base()
		{
		}
		
		public override void BeginAttack()
		{
			
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			this.SingleShot<VFXHeavyArcRifleContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().heavyArcRifleAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, GetPoint(), GetAttackEndTrigger());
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
			case SLOT.WEAPON_LEFT: return "POINT_VFX_HEAVY_ARC_RIFLE_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_HEAVY_ARC_RIFLE_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_HEAVY_ARC_RIFLE_LVL_1_WEAPON_LEFT";
			}
		}

		override protected bool IsLoadedLeft()
		{
			return true;
		}
		
		override protected bool IsLoadedRight()
		{
			return true;
		}
	}
}
