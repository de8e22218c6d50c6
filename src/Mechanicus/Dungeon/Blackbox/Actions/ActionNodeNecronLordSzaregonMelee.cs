/*
 * Scripts the Szaregon melee attack as a chain of steps appended to the inherited attack action.
 * LookAtTargets and BeginAttack use only the first entry of targetInfos. They turn the attacker
 * toward it, then add the melee animation, a sound, an area effect placed in front of the
 * attacker, and a wait on the attacker's Attack_Hit event. Attack adds the impact and the hit
 * events for one target, and EndAttack adds nothing.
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



    public class ActionNodeNecronLordSzaregonMelee : ActionINodeAttack
    {
        public ActionNodeNecronLordSzaregonMelee()
        {

        }

        public override void LookAtTargets()
        {
            // With a null or empty target list nothing is appended, so no turn step exists; with
            // several targets only the first is faced.
            if (this.targetInfos == null || this.targetInfos.Count == 0)
                return;

            this.AppendStep(new StepINodeLookAt(this.item, this.targetInfos[0].GetTarget().GetCenterPosition(), 500f, Ease.InSine));
        }

        public override void BeginAttack()
        {
            if (this.targetInfos == null || this.targetInfos.Count == 0)
                return;

            // The area effect sits one unit from the attacker's centre toward the first target and
            // is raised 1.1 on y. For example, centres (0,0,0) and (3,0,4) give dir (0.6,0,0.8)
            // and point (0.6,1.1,0.8); dir is also passed as the effect's direction.
            Vector3 dir = (this.targetInfos[0].GetTarget().GetCenterPosition() - this.item.GetCenterPosition()).normalized;
            Vector3 point = this.item.GetCenterPosition() + dir * 1f;
            point.y += 1.1f;

            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));
            this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_LordSZAREGON", this.item.Get().gameObject));
            this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().szaregonAreaEffectMelee, point, dir));
            // Anything appended after this wait follows the attacker's own Attack_Hit event, so it
            // lines up with the animation's hit moment.
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // A supplied destination replaces the target's point as the place of the impact
            // effect.
            Vector3 point = targetDestroyableInfo.GetTargetPoint();
            if (destination.HasValue)
            {
                point = destination.Value;
            }

            // Only a landed hit adds the impact effect and the 0.3 camera shake; on a miss the
            // target is still sent both events below.
            if(hitInfo.HasHit())
            {
                this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactSzaregon, point));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // Attack_Hit and Attack_Hit_End go to the target back to back, with no wait on the
            // attacker between them.
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {

        }
    }
}
