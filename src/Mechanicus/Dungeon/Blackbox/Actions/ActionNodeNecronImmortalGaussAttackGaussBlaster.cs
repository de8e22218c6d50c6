/*
 * Sets up an Immortal gauss blaster shot by passing SingleShot the range triggers, the VFX and hit
 * events, the gauss flayer effect and its attach point. SingleShot builds the steps. The hit-info
 * parameter is not forwarded, and BeginAttack and EndAttack add nothing.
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
    public class ActionNodeNecronImmortalGaussAttackGaussBlaster : ActionINodeAttack
    {
        public ActionNodeNecronImmortalGaussAttackGaussBlaster() : base()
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
            // The attach-point name handed to SingleShot for the gauss flayer effect.
            var positionGaussFlayer = "POINT_VFX_GAUSSFLAYER";

            // The container type and effect are the same as in the overload action, so both
            // produce the same SingleShot call.
            SingleShot<VFXImmortalGaussFlayerContainer>
            (
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                AssetLibrary.Get<VFXLibrary>().gaussFlayerImmortalAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                positionGaussFlayer,
                NodeConfig.TRIGGER.Attack_Range_End
            );
        }

        public override void EndAttack()
        {
        }
    }
}
