/*
 * Builds the Kataphron torsion cannon shot with one inherited SingleShot call, using the torsion
 * cannon effect container and asset. BeginAttack and EndAttack are empty, so Attack alone defines
 * the sequence.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeKataphronAttackTorsionCannon : ActionINodeAttack
    {
        public ActionNodeKataphronAttackTorsionCannon()
        {
        }

        public override void BeginAttack()
        {

        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfon)
        {
            // Unlike the other SingleShot callers here, this call passes null in the slot where
            // they give Attack_Hit_End, so no hit-end event name reaches SingleShot for this
            // weapon.
            SingleShot<VFXTorsionCannonContainer>(
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().torsionCannonAttackKataphron,
                NodeConfig.EVENT.Attack_Hit, null, "POINT_VFX_TORSION_CANNON",
                NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {

        }

    }
}
