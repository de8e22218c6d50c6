/*
 * Scripts the particle caster's melee strike in Attack, while BeginAttack and EndAttack append
 * nothing. Attack adds the melee animation and a sound that plays only on a hit, then waits for
 * the attacker's Attack_Hit event. On a hit it adds an impact effect and a camera shake. It then
 * forwards Attack_Hit and Attack_Hit_End to the target, with a wait for the attacker's own
 * Attack_Hit_End between them.
 */
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    using ZenveVik.AssetLibrary;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.Vfxs;
    using FMODUnity;
    using UnityEngine;
    using UnityEngine.Assertions;




    public class ActionNodeNecronPraetorianParticleCasterMelee : ActionINodeAttack
    {
        public ActionNodeNecronPraetorianParticleCasterMelee()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));

            // A miss skips the attack sound here and the impact below, leaving only the animation
            // and the event relays.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_PraetorianParticleCaster", this.item.Get().gameObject));
            }

            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));

            if (hitInfo.HasHit())
            {
                // A destination, when present, overrides the target's point as the impact
                // location.
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                if (destination.HasValue)
                {
                    point = destination.Value;
                }

                // impactNecronMelee is the same effect the rod of covenant melee action plays on a
                // hit.
                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactNecronMelee, point));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // The target's Attack_Hit_End waits on the attacker's Attack_Hit_End so the target's
            // reaction ends with the attacker's animation.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {

        }
    }
}
