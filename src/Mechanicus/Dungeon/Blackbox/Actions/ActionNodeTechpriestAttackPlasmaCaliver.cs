/*
 * Sequences a plasma caliver shot. BeginAttack appends the attack animation, waits for the node's
 * attack event, plays two attached firing sounds, waits 0.228 s and then launches the projectile
 * from the muzzle point to customDestination. Attack adds a hit effect at each target, and
 * EndAttack waits 1 s before the end animation. customDestination must be set before BeginAttack
 * runs.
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
    public class ActionNodeTechpriestAttackPlasmaCaliver : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackPlasmaCaliver() : base() { }

        public override void BeginAttack()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
            AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PLASMAcaliver_TIR", item.Get().gameObject));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PLASMAcaliver_TIR_REVERB_2d", item.Get().gameObject));

            AppendStep(new StepWait(0.228f));
            // customDestination.Value throws InvalidOperationException if the nullable is empty,
            // so callers must set the destination first.
            AppendStep(new StepVFXProjectileContainerPlay<VFXPlasmaCaliverContainer>(
                AssetLibrary.Get<VFXLibrary>().plasmaCaliverAttack,
                item,
                item)
                .SetPosition(item.GetPoint(GetPoint()), customDestination.Value));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Both the start and the end of the hit VFX are the same destination, so the effect
            // plays in place at the target and carries the hit and hit-end event names.
            AppendStep(new StepVFXProjectileContainerPlay<VFXPlasmaCaliverHitContainer>(
                AssetLibrary.Get<VFXLibrary>().plasmaCaliverHit,
                targetDestroyableInfo.GetTarget(),
                targetDestroyableInfo.GetTarget(),
                NodeConfig.EVENT.Attack_Hit.ToString(),
                NodeConfig.EVENT.Attack_Hit_End.ToString())
                .SetPosition(GetDestination(targetDestroyableInfo, destination), GetDestination(targetDestroyableInfo, destination)));
        }

        public override void EndAttack()
        {
            // The one-second wait delays the end animation until after the appended hit effects.
            AppendStep(new StepWait(1f));
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // Any slot other than WEAPON_RIGHT resolves to the left point.
                default:
                    case SLOT.WEAPON_LEFT:
                        return "POINT_VFX_PLASMA_CALIVER_LVL_1_WEAPON_LEFT";
                    case SLOT.WEAPON_RIGHT:
                        return "POINT_VFX_PLASMA_CALIVER_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
