/*
 * Queues a melee mechadendrite strike on the target passed to Attack. It plays the mechadendrite
 * trigger and waits for the attacker's Attack_Hit, then may spawn an impact VFX and forwards
 * Attack_Hit to the target. After the attacker's Attack_Hit_End, it forwards Attack_Hit_End as
 * well. The class derives directly from ActionINodeAttack, so no slot logic applies.
 */
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestMechadendriteCombat : ActionINodeAttack
	{
		public ActionNodeTechpriestMechadendriteCombat() {}

		public override void BeginAttack() {}

		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Mechadendrite));
			AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
			
			if (hitInfo.HasHit()) {
				Vector3 targetPoint = targetDestroyableInfo.GetTargetPoint();
				
				// A supplied destination replaces the target point as the impact spot. On a miss
				// no impact VFX is queued, but the target still receives both events.
				if (destination.HasValue) {
					targetPoint = destination.Value;
				}

				AppendStep(new StepVFXPlay<Vfxs.VFX>(AssetLibrary.Get<VFXLibrary>().impactLvl1, targetPoint));
			}
			
			AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
			AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
			AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
		}

		public override void EndAttack() {}
	}
}
