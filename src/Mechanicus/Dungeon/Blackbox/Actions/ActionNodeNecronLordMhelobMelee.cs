/*
 * Scripts Lord Mhelob's close-range blow for each Attack call, while BeginAttack and EndAttack
 * stay empty. The attacker animates, waits for its Attack_Hit event and passes it on to the
 * target. It then waits for its Attack_Hit_End and passes that on too. Only a reported hit adds
 * the attached swing sound, the shared Necron melee impact effect and a short camera shake, so the
 * target still receives both events on a miss.
 */
using UnityEngine;
using FMODUnity;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronLordMhelobMelee : ActionINodeAttack
    {
        #region CONSTRUCTORS

        public ActionNodeNecronLordMhelobMelee() { }

        #endregion


        #region ACTIONS

        public override void BeginAttack()
        {
            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));
            // The sound is queued only when hitInfo reports a hit, and it is placed before the
            // Attack_Hit wait.
            if(hitInfo.HasHit()) this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_LordMhelob", this.item.Get().gameObject, 0.0f));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));
            if(hitInfo.HasHit())
            {
                Vector3 targetPosition = targetDestroyableInfo.GetTargetPoint();
                // A non-null destination takes precedence over the target's own point for where
                // the impact plays.
                if(destination != null) targetPosition = (Vector3)destination;

                this.AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().impactNecronMelee, targetPosition));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            // This second wait keeps the target's end event in step with the attacker's animation.
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {
        }

        #endregion
    }
}
