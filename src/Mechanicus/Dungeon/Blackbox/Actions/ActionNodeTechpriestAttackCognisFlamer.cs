/*
 * Queues a techpriest flamer attack as animation steps. BeginAttack plays the slot's attack
 * trigger and waits for the slot's attack VFX event, and EndAttack plays the end trigger. Attack
 * queues nothing for each target. IsLoaded is not overridden, so the base returns the unloaded
 * event.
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
	public class ActionNodeTechpriestAttackCognisFlamer : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackCognisFlamer () : base()
		{
			
		}
		
		public override void BeginAttack()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
			// Steps queued after this wait do not start until the animation raises the event.
			AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
		}
		
		public override void EndAttack()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
		}
		
		private string GetPoint()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return "POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_LEFT";
			}
		}
	}
}
