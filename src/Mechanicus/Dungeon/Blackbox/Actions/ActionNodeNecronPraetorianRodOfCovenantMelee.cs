/*
 * Scripts the rod of covenant melee strike in Attack, with empty BeginAttack and EndAttack. Attack
 * adds the melee animation and a sound that plays only on a hit, then waits for the attacker's
 * Attack_Hit. On a hit it adds a shared Necron impact effect and a camera shake. Attack_Hit and
 * Attack_Hit_End then go to the target, separated by a wait on the attacker's Attack_Hit_End.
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




    public class ActionNodeNecronPraetorianRodOfCovenantMelee : ActionINodeAttack
    {
        public ActionNodeNecronPraetorianRodOfCovenantMelee()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));

            // The sound is gated on HasHit, so a missed blow plays the animation without it.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_PraetorianRodOfCovenant", this.item.Get().gameObject));
            }

            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));

            if (hitInfo.HasHit())
            {
                // The impact effect uses the destination when one is given, else the target's own
                // point.
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                if (destination.HasValue)
                {
                    point = destination.Value;
                }

                // On a hit the effect is followed by a 0.3 shake of the battle camera container.
                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactNecronMelee, point));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // These relays run on hit or miss, so the target always gets both events, the second
            // only after the attacker's Attack_Hit_End.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));

        }

        public override void EndAttack()
        {

        }
    }
}
