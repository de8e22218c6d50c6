/*
 * Scripts the Ubjao melee attack entirely inside Attack, since BeginAttack and EndAttack append
 * nothing. Each call adds the melee animation and then waits for the attacker's Attack_Hit event.
 * After that wait it picks impact sound and effect on a hit, or a dodge sound on a miss. It then
 * relays Attack_Hit to the target and, after a second wait, Attack_Hit_End.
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





    public class ActionNodeNecronLordUbjaoMelee : ActionINodeAttack
    {
        public ActionNodeNecronLordUbjaoMelee()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));

            // The attack sound is appended only on a hit, so a miss stays silent until the dodge
            // sound after the wait.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_LordUbjao", this.item.Get().gameObject));
            }

            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));

            if (hitInfo.HasHit())
            {
                // The impact effect goes to the target's point unless a destination is given, in
                // which case the destination wins.
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                if (destination.HasValue)
                {
                    point = destination.Value;
                }

                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_Attack_Melee", this.item.Get().gameObject));
                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().flayedOnesImpact, point));
            }
            else
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Déchiqueteurs/M_Sfx_Attack_VFX_DODGE_Dechiqueteur", this.item.Get().gameObject));
            }

            // The target gets Attack_Hit whether or not the blow landed. Its Attack_Hit_End is
            // held back until the attacker raises its own Attack_Hit_End, so the target's reaction
            // spans the attacker's animation.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {

        }
    }
}
