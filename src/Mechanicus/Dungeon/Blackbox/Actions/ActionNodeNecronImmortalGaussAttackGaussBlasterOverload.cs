/*
 * Sets up the overloaded Immortal gauss blaster shot through SingleShot, using the same container
 * type, effect, attach point, triggers and events as the regular blaster action. The visible shot
 * therefore matches the regular one. hitInfo is not passed, and BeginAttack and EndAttack add
 * nothing.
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
    public class ActionNodeNecronImmortalGaussAttackGaussBlasterOverload : ActionINodeAttack
    {
        public ActionNodeNecronImmortalGaussAttackGaussBlasterOverload() : base()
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
            // The same attach-point name as the regular blaster, given to SingleShot with the
            // gauss flayer effect.
            var positionGaussFlayer = "POINT_VFX_GAUSSFLAYER";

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
