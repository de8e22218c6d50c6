/*
 * A ranged fire attack that hands the whole sequence to SingleShot with a fireball VFX container.
 * The begin and end hooks are empty, so Attack alone produces the steps.
 */
using UnityEngine;

using ZenveVik.AssetLibrary;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions { 
	public class ActionNodeCtanAttackFire : ActionINodeAttack
	{
        public ActionNodeCtanAttackFire() { }
		
        public override void BeginAttack()
        {

		}

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
           
            // Unlike the Kastelan combustor attack, the end event comes from GetEndEvent rather
            // than a fixed Attack_Hit_End, and the point name comes from GetPoint.
            SingleShot<VFXFireballContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range,  NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().fireballAttack,  NodeConfig.EVENT.Attack_Hit, GetEndEvent(),  GetPoint(),  NodeConfig.TRIGGER.Attack_Range_End);

		}

        public override void EndAttack()
        {
		}

        /// <summary>
        /// Returns a fixed name that Attack passes to SingleShot as the point argument.
        /// </summary>
        private string GetPoint()
        {            
            return "POINT_VFX_CTAN_VFX_FIRE_ATTACK";
        }

	}
}
