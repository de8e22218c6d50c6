/*
 * Builds the Acanthrite's ranged cutting beam attack with one inherited SingleShot call, using the
 * cutting beam effect container and asset. BeginAttack and EndAttack are empty, so Attack alone
 * defines the sequence.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCanoptekAcanthriteRange : ActionINodeAttack
    {
        public  ActionNodeNecronCanoptekAcanthriteRange()
        {
        }

        public override void BeginAttack()
        {

        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Passes Attack_Hit_End as the hit-end event and the Acanthrite beam point string,
            // keeping the argument order used by the other SingleShot callers.
            SingleShot<VFXCuttingBeamContainer>(
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().cuttingBeam,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_ACANTHRITE_CUTTING_BEAM",
                NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {
        }

    }
}
