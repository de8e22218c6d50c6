/*
 * Scripts Lord Agrolekh's melee strike as a chain of queued steps. LookAtTargets and BeginAttack
 * read only the first entry of targetInfos. The node turns toward that target, starts the melee
 * animation, spawns an area effect in front of itself and waits for its own Attack_Hit event. Each
 * Attack call then adds an impact sound, an impact effect and a camera shake, but only on a hit.
 * Every call, hit or miss, forwards Attack_Hit and Attack_Hit_End to its target.
 */
using UnityEngine;
using DG.Tweening;
using FMODUnity;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using TMPro;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronLordAgrolekhMelee : ActionINodeAttack
    {
        #region CONSTRUCTORS

        public ActionNodeNecronLordAgrolekhMelee(){}

        #endregion


        #region ACTIONS

        override public void LookAtTargets()
        {
            // With a null or empty target list nothing is queued, and the node keeps its current
            // facing.
            if(targetInfos == null || targetInfos.Count == 0) return;

            this.AppendStep(new StepINodeLookAt(this.item, targetInfos[0].GetTarget().GetCenterPosition()));
        }

        public override void BeginAttack()
        {
            if(targetInfos == null || targetInfos.Count == 0) return;
            // Worked example: if the node centre is at (0,0,0) and the target is at (3,0,4), the
            // direction is (0.6,0,0.8). The effect then spawns at (0.6,1.1,0.8), one unit toward
            // the target and raised by 1.1.
            Vector3 direction = (targetInfos[0].GetTarget().GetCenterPosition() - item.GetCenterPosition()).normalized;
            Vector3 spawnPoint = item.GetCenterPosition() + direction * 1.0f;
            spawnPoint.y += 1.1f;

            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true));
            this.AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().agrolekhAreaEffectMelee, spawnPoint, direction).SetDelay(0.1f));
            this.AppendStep(new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            Vector3 targetPosition = targetDestroyableInfo.GetTargetPoint(); 
            // A supplied destination replaces the target's own point as the impact position.
            if(destination != null) targetPosition = (Vector3)destination;

            if(hitInfo.HasHit())
            {
                //Sound
                this.AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_IMPACT_Electric", targetDestroyableInfo.GetTarget().Get().gameObject, 0.0f));

                this.AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().impactSzaregon, targetPosition));
                this.AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            this.AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        public override void EndAttack()
        {
        }

        #endregion
    }
}
