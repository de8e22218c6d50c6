using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node skitarii vanguard attack taser goad.
    /// </summary>
    public class ActionNodeSkitariiVanguardAttackTaserGoad : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiVanguardAttackTaserGoad"/> class.
        /// </summary>
        public ActionNodeSkitariiVanguardAttackTaserGoad() 
        {
            // Set in the constructor so the attacker turns to face its first target.
            lookAtFirstTarget = true;
        }

        /// <summary>
        /// Begins the attack.
        /// </summary>
        public override void BeginAttack()
        {
        }

        /// <summary>
        /// Attack.
        /// </summary>
        /// <param name="targetDestroyableInfo"><c>TargetDestroyableInfo</c> object</param>
        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            //animation attack
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));

            // Waits for the hit frame, so the impact effect and camera shake line up with the
            // strike.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

            // The effect and shake are queued only on a hit, and a non-null destination overrides
            // the target point.
            if (hitInfo.HasHit())
            {
                //impact VFX
                Vector3 position = targetDestroyableInfo.GetTargetPoint();
                if (destination != null)
                {
                    position = destination.Value;
                }
                AppendStep(new StepVFXPlay<Vfxs.VFX>(AssetLibrary.Get<VFXLibrary>().taserGoadAttack, position));

                //camera shake impact
                AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            //tell target that it has been hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));

            // These sounds come after the target is told it was hit and are attached to the
            // attacker.
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_TASERgoad_TIR", item.Get().gameObject));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_TASERgoad_TIR_REVERB_2d", item.Get().gameObject));

            //tell target that it is no longer hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        /// <summary>
        /// Ends the attack.
        /// </summary>
        public override void EndAttack()
        {
        }
    }
}
