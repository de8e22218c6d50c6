/*
 * A melee crushing blow whose Attack appends a fixed timeline: the melee animation, a wait for the
 * hit event, impact effects and a camera shake, then hit and hit-end events relayed to the target.
 * The begin and end hooks are empty.
 */
using ZenveVik.AssetLibrary;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions {
	public class ActionNodeKastelanRobotAttackCrushingBlow : ActionINodeAttack
	{
        public ActionNodeKastelanRobotAttackCrushingBlow() { }

        public override void BeginAttack()
        { }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee));
			// Later steps wait for the attacker's animation to signal the hit, so the effects line
			// up with the swing.
			AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

			// The small impact plays only on a hit, at the target point unless a destination is
			// given. For example, a destination of (2,0,5) puts the impact there instead of on the
			// target.
			if (hitInfo.HasHit())
            {
                Vector3 impactPoint = targetDestroyableInfo.GetTargetPoint();
                if (destination != null) impactPoint = destination.Value;
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactLvl1, impactPoint));
            }

            // These run whether or not the attack hit: the Kastelan impact at the target's centre
            // and a 0.6 shake of the camera container.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactKastelan, targetDestroyableInfo.GetTarget().GetCenterPosition()));
            AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.6f));
            // The target gets Attack_Hit now and Attack_Hit_End only after the attacker raises its
            // own Attack_Hit_End, which keeps both animations in step.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {

		}
	}
}
