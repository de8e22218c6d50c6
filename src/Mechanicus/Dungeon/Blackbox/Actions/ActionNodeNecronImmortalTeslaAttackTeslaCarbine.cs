/*
 * Plays a Tesla Immortal's carbine fire as a single ranged shot. BeginAttack and EndAttack queue
 * nothing, so each Attack call gets all of its steps from the shared SingleShot helper.
 */
using UnityEngine;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using FMODUnity;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalTeslaAttackTeslaCarbine : ActionINodeAttack
    {
        #region CONSTRUCTORS

        public ActionNodeNecronImmortalTeslaAttackTeslaCarbine() { }

        #endregion


        #region ACTIONS

        public override void BeginAttack()
        {
            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // SingleShot receives the ranged start and end triggers, the VFX and hit events, the
            // carbine effect from the VFX library, and the named point used for the effect.
            SingleShot<VFXTeslaCarbineContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().teslaCarbineAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_TESLACARBINE", NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {
            
        }

        #endregion
    }
}
