/*
 * Plays Lord Mhelob's ranged staff attack as a single shot, with every step coming from the shared
 * SingleShot helper. BeginAttack and EndAttack queue nothing.
 */
using UnityEngine;
using FMODUnity;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronLordMhelobRange : ActionINodeAttack
    {
        #region CONSTRUCTORS

        public ActionNodeNecronLordMhelobRange() { }

        #endregion


        #region ACTIONS

        public override void BeginAttack()
        {
            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // SingleShot is given the rod-of-covenant container type, Mhelob's ranged effect from
            // the VFX library, the range start and end triggers, the VFX and hit events, and the
            // named point used for the effect.
            SingleShot<VFXRodOfCovenantContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().mhelobRangeAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_LORD_MHELOB_STAFF_OF_LIGHT", NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {
            
        }

        #endregion
    }
}
