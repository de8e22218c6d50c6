/*
 * Sets up a Death Mark ranged shot by handing SingleShot the range triggers, the VFX and hit
 * events, the synaptic disintegrator effect and a named attach point. SingleShot turns these into
 * the attack's steps. The hit-info parameter is not passed on, so hits and misses reach SingleShot
 * with the same arguments.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDeathMarkSynapticDisintegrator : ActionINodeAttack
    {
        public ActionNodeNecronDeathMarkSynapticDisintegrator() : base()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack
        (
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfon
        )
        {
            // The attach-point name given to SingleShot with the disintegrator effect.
            var positionSynapticDisintegrator = "POINT_VFX_SYNAPTICDISINTEGRATOR";

            SingleShot<VFXSynapticDisintegratorContainer>
            (
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                AssetLibrary.Get<VFXLibrary>().synapticDisintegratorAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                positionSynapticDisintegrator,
                NodeConfig.TRIGGER.Attack_Range_End
            );
        }

        public override void EndAttack()
        {
        }
    }
}
