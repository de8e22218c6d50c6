/*
 * Queues a heavy phosphor blaster attack in three phases. BeginAttack plays the attack animation
 * and waits for the slot's attack VFX event. It then queues two attached FMOD one-shots and a
 * 0.361 s wait, and fires one barrel VFX from the weapon point toward the average of all target
 * points. Each Attack call adds a projectile from the weapon point, either to one target or, in
 * the Vector3 overload, to a floor position. EndAttack plays the end trigger.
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
using System.Linq;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestAttackHeavyPhosphorBlaster : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackHeavyPhosphorBlaster () : base()
		{
		}
		
		public override void BeginAttack()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
			AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
			
			// targetInfos needs at least one entry, because Average throws on an empty sequence.
			// Example: targets at (0,0,0) and (2,0,4) average to (1,0,2).
			var targetPoints = new List<Vector3>();
			foreach (TargetDestroyableInfo targetDestroyableInfo in targetInfos) {
				targetPoints.Add(targetDestroyableInfo.GetTargetPoint());
			}
			
			var averageX = targetPoints.Average(x => x.x);
			var averageY = targetPoints.Average(x => x.y);
			var averageZ = targetPoints.Average(x => x.z);
			
			Vector3 averageTargetPoint = new Vector3(averageX, averageY, averageZ);
			
			AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_HEAVYphosphorBLASTER_TIR", item.Get().gameObject));
			AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_HEAVYphosphorBLASTER_TIR_REVERB_2d", item.Get().gameObject));
			AppendStep(new StepWait(0.361f));
			// The barrel VFX is spawned once for the whole group, not once for each target.
			AppendStep(new StepVFXProjectileContainerPlay<VFXHeavyPhosphorBlasterBarrelContainer>(AssetLibrary.Get<VFXLibrary>().heavyPhosphorBlasterBarrelAttack, item, item, null, null).SetPosition(item.GetPoint(GetPoint()), averageTargetPoint));
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			StepVFXProjectileContainerPlay<VFXHeavyPhosphorBlasterContainer> vFX = new StepVFXProjectileContainerPlay<VFXHeavyPhosphorBlasterContainer>(AssetLibrary.Get<VFXLibrary>().heavyPhosphorBlasterAttack, targetDestroyableInfo.GetTarget(), targetDestroyableInfo.GetTarget(), NodeConfig.EVENT.Attack_Hit.ToString(), NodeConfig.EVENT.Attack_Hit_End.ToString()).SetPosition(item.GetPoint(GetPoint()), GetDestination(targetDestroyableInfo, destination));
			
			AppendStep(vFX);
		}
		
		public override void Attack(Vector3 destination)
		{
			StepVFXProjectileContainerPlay<VFXHeavyPhosphorBlasterContainer> vFX = new StepVFXProjectileContainerPlay<VFXHeavyPhosphorBlasterContainer>(AssetLibrary.Get<VFXLibrary>().heavyPhosphorBlasterAttack, null, null, null, null).SetPosition(item.GetPoint(GetPoint()), destination);
			
			// There is no target in this overload, so the target nodes and the hit event names are
			// null, and the VFX is set to play on the floor.
			vFX.GetVfx().SetOnFloor();
			
			AppendStep(vFX);
		}
		
		public override void EndAttack()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
		}
		
		private string GetPoint()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return "POINT_VFX_HEAVY_PHOSPHOR_BLASTER_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_HEAVY_PHOSPHOR_BLASTER_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_HEAVY_PHOSPHOR_BLASTER_LVL_1_WEAPON_LEFT";
			}
		}
	}
}
