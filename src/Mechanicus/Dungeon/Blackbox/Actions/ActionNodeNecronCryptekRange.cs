/*
 * Sets up a Cryptek ranged attack by handing SingleShot the range start and end triggers, the VFX
 * and hit events, the particle caster effect from the VFX library and an attach-point name.
 * SingleShot builds the steps from these, and hitInfo is not passed to it. BeginAttack and
 * EndAttack add nothing.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Data.Libraries;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCryptekRange : ActionINodeAttack
    {
        public ActionNodeNecronCryptekRange() : base()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack
        (
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo
        )
        {
            // This attach-point name is passed to SingleShot along with the caster effect.
            var positionStaffOfLight = "POINT_VFX_CRYPTEK_STAFF_OF_LIGHT";

            SingleShot<VFXParticleCasterContainer>
            (
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                AssetLibrary.Get<VFXLibrary>().particleCasterRangeAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                positionStaffOfLight,
                NodeConfig.TRIGGER.Attack_Range_End
            );
        }

        public override void EndAttack()
        {
        }
    }
}
