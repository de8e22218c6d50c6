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
	/// <summary>
	/// A specific version of the attack action to allow a unique usage than the other actions.
	/// In this particular situation, we *need* a target, thus we will use always SingleShot.
	/// </summary>
	public class ActionNodeTechpriestAttackArcScourge : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackArcScourge () : base()
		{
			// Makes the unit face the first target before firing.
			lookAtFirstTarget = true;
		}
		
		public override void BeginAttack()
		{
			
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			// All work is done by SingleShot in Attack, so Begin and End stay empty;
			this.SingleShot<VFXArcScourgeContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().arcScourgeAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, GetPoint(), GetAttackEndTrigger());
		}
		
		public override void EndAttack()
		{
			
		}
		
		private string GetPoint()
		{
			// VFX point names must exist on the unit model; unknown slots use the left-hand point.
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return "POINT_VFX_ARC_SCOURGE_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_ARC_SCOURGE_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_ARC_SCOURGE_LVL_1_WEAPON_LEFT";
			}
		}
		
		/// <summary>
		/// Arc scourge always waits for the unloaded attack event on either hand.
		/// </summary>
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
