/*
 * Builds the Kastelan robot's 360-degree incendine combustor attack by making one call to the
 * inherited SingleShot helper. The call supplies this weapon's effect container type, animation
 * triggers, node events and VFX asset. BeginAttack and EndAttack add nothing, so every step of the
 * attack comes from Attack.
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
    public class ActionNodeKastelanRobotAttackIncendineCombustor360 : ActionINodeAttack
    {
        public  ActionNodeKastelanRobotAttackIncendineCombustor360()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Arguments in order: the start trigger, the VFX event, the effect asset from the VFX
            // library, the hit event, the hit-end event, the point-name string and the end
            // trigger.
            SingleShot<VFXIncendineCombustorContainer>(
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().incendineCombustorKastelan360Attack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1",
                NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {
        }
    }
}
