/*
 * Sequences a solar atomiser shot. BeginAttack waits for the node's attack event and launches the
 * projectile straight away, with no sounds or extra wait, from the muzzle toward
 * customDestination. Attack adds a stationary hit effect at each target, and EndAttack waits 1 s
 * before the end animation.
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
    public class ActionNodeTechpriestAttackSolarAtomiser : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackSolarAtomiser() : base() { }

        public override void BeginAttack()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
            AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
            AppendStep(new StepVFXProjectileContainerPlay<VFXSolarAtomiserContainer>(
                AssetLibrary.Get<VFXLibrary>().solarAtomiserAttack,
                item,
                item)
                .SetPosition(item.GetPoint(GetPoint()), customDestination.Value));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // The hit effect starts and ends at the same destination and carries the hit and
            // hit-end event names to the target.
            AppendStep(new StepVFXProjectileContainerPlay<VFXSolarAtomiserHitContainer>(
                AssetLibrary.Get<VFXLibrary>().solarAtomiserHit,
                targetDestroyableInfo.GetTarget(),
                targetDestroyableInfo.GetTarget(),
                NodeConfig.EVENT.Attack_Hit.ToString(),
                NodeConfig.EVENT.Attack_Hit_End.ToString())
                .SetPosition(GetDestination(targetDestroyableInfo, destination), GetDestination(targetDestroyableInfo, destination)));
        }

        public override void EndAttack()
        {
            // The one-second pause comes before the end animation trigger is appended.
            AppendStep(new StepWait(1f));
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // An unlisted slot uses the left point, the same as WEAPON_LEFT.
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_SOLAR_ATOMISER_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_SOLAR_ATOMISER_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
