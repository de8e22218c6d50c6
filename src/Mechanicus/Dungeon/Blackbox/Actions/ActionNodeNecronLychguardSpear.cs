/*
 * Scripts a Lychguard spear melee strike in Attack alone, as BeginAttack and EndAttack are empty.
 * Attack appends the animation, a hit-gated sound, a wait on the attacker's Attack_Hit, and a
 * hit-gated impact effect with camera shake. It finishes with Attack_Hit and Attack_Hit_End
 * relayed to the target around a second wait. It uses the same impact effect as the shield action.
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


    public class ActionNodeNecronLychguardSpear : ActionINodeAttack
    {
        public ActionNodeNecronLychguardSpear()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));

            // On a miss no swing sound is appended; the animation step above is added either way.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_LychguardSpear", this.item.Get().gameObject));
            }

            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));

            if(hitInfo.HasHit())
            {
                // The impact position defaults to the target point and is overridden by a
                // destination that has a value.
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                if (destination.HasValue)
                {
                    point = destination.Value;
                }

                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactLychgard, point));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // Both target events are appended even on a miss, so the target receives its hit and
            // hit-end notifications on every call.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));

        }

        public override void EndAttack()
        {

        }
    }
}
