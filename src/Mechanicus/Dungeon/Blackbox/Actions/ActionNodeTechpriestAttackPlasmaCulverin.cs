/*
 * Sequences a plasma culverin shot in the same shape as the caliver, differing in its sounds, VFX
 * assets, muzzle points and a longer 0.53 s wait. BeginAttack chains the animation, the
 * attack-event wait, the sounds and the projectile toward customDestination. Attack places a
 * stationary hit effect per target, and EndAttack pauses 1 s before the end trigger.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeTechpriestAttackPlasmaCulverin : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackPlasmaCulverin() : base() { }

        public override void BeginAttack()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
            AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PLASMAculeverin_TIR", item.Get().gameObject));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PLASMAculeverin_TIR_REVERB_2d", item.Get().gameObject));

            // The wait comes after the sounds and before the projectile, so the shot VFX starts
            // 0.53 s after the attack event.
            AppendStep(new StepWait(0.53f));
            AppendStep(new StepVFXProjectileContainerPlay<VFXPlasmaCulverinContainer>(
                AssetLibrary.Get<VFXLibrary>().plasmaCulverinAttack,
                item,
                item)
                .SetPosition(item.GetPoint(GetPoint()), customDestination.Value));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // GetDestination is evaluated for both the start and the end position, so the hit VFX
            // neither travels nor moves away from the target.
            AppendStep(new StepVFXProjectileContainerPlay<VFXPlasmaCulverinHitContainer>(
                AssetLibrary.Get<VFXLibrary>().plasmaCulverinHit,
                targetDestroyableInfo.GetTarget(),
                targetDestroyableInfo.GetTarget(),
                NodeConfig.EVENT.Attack_Hit.ToString(),
                NodeConfig.EVENT.Attack_Hit_End.ToString())
                .SetPosition(GetDestination(targetDestroyableInfo, destination), GetDestination(targetDestroyableInfo, destination)));
        }

        public override void EndAttack()
        {
            AppendStep(new StepWait(1f));
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // Slots other than WEAPON_RIGHT fall through to the left muzzle point.
                default:
                    case SLOT.WEAPON_LEFT:
                        return "POINT_VFX_PLASMA_CULVERIN_LVL_1_WEAPON_LEFT";
                    case SLOT.WEAPON_RIGHT:
                        return "POINT_VFX_PLASMA_CULVERIN_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
