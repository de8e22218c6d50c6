/*
 * Scripts a Lychguard shield melee strike as steps appended in Attack, while BeginAttack and
 * EndAttack add none. The order is the animation, an optional swing sound, a wait for the
 * attacker's Attack_Hit, and an optional impact effect with a camera shake. After those come the
 * target's Attack_Hit, a wait for the attacker's Attack_Hit_End, and the target's Attack_Hit_End.
 */
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    using DG.Tweening;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using ZenveVik.AssetLibrary;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Vfxs;
    using FMODUnity;



    public class ActionNodeNecronLychguardShield : ActionINodeAttack
    {
        public ActionNodeNecronLychguardShield()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));

            // Both the sound and the impact are gated on HasHit, so a miss plays only the
            // animation and the event relays.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_LychguardSwordShield", this.item.Get().gameObject));
            }

            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));

            if(hitInfo.HasHit())
            {
                // A supplied destination replaces the target point as the place of the impact
                // effect.
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                if (destination.HasValue)
                {
                    point = destination.Value;
                }

                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactLychgard, point));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // Each target event is sent only after the matching attacker event has been waited on.
            // Dropping a wait would let the target react before the swing reaches that moment.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {

        }
    }
}
