/*
 * Builds a Flayed One claw attack: it queues the melee trigger, waits for the attacker's
 * Attack_Hit event, then picks the sound and effect by the hit result. After that it notifies the
 * target and waits for Attack_Hit_End before notifying the target again. BeginAttack and EndAttack
 * add nothing.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronFlayedOneAttackClaws : ActionINodeAttack
    {
        public ActionNodeNecronFlayedOneAttackClaws() : base()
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
            // Unlike the Cryptek melee, the sounds here are appended after this wait, so they are
            // queued for impact rather than for the swing.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

            // On a hit, the melee sound and an impact effect are queued at the target point, or at
            // destination when one is given. On a miss, only the dodge sound is queued and no
            // effect plays.
            if (hitInfo.HasHit())
            {
                var position = targetDestroyableInfo.GetTargetPoint();

                if (destination != null)
                {
                    position = (Vector3)destination;
                }

                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_Attack_Melee", item.Get().gameObject));
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().flayedOnesImpact, position));
            }
            else
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Déchiqueteurs/M_Sfx_Attack_VFX_DODGE_Dechiqueteur", item.Get().gameObject));
            }

            // This is appended on both branches, so the target reacts to Attack_Hit whether or not
            // the claw hit.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));


            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));


            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {
        }


    }
}
