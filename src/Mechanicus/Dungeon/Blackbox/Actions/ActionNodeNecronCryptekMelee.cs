/*
 * Builds the timeline for a Cryptek melee strike out of appended steps: the melee animation
 * trigger, the wait for the attacker's own events, and a notice to the target at each stage. A hit
 * adds a one-shot sound, an impact effect and a camera shake. Attack is the only override that
 * adds steps, since BeginAttack and EndAttack are empty.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCryptekMelee : ActionINodeAttack
    {
        public ActionNodeNecronCryptekMelee() : base()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack
        (
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo
        )
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));

            // The sound is appended only on a hit and before the wait for Attack_Hit, so it is
            // queued with the swing rather than at impact. A miss adds no sound here.
            if (hitInfo.HasHit())
            {
                AppendStep
                (
                    new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_Cryptek",item.Get().gameObject)
                );

            }

            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

            if (hitInfo.HasHit())
            {
                var position = targetDestroyableInfo.GetTargetPoint();

                // A non-null destination replaces the target's point as the impact position. For
                // example, with destination null the effect uses GetTargetPoint().
                if (destination != null)
                {
                    position = (Vector3)destination;
                }

                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactNecronMelee, position));
                AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }


            // This comes after the Attack_Hit wait and outside the hit check, so the target is
            // notified on a miss as well as a hit.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));

            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));

            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {
        }
    }
}
