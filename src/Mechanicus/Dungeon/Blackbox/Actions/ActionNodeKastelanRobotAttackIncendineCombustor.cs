/*
 * A ranged flame attack for the Kastelan robot that passes everything to SingleShot with an
 * incendine combustor VFX container. The begin and end hooks do nothing.
 */
using ZenveVik.AssetLibrary;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions {
	public class ActionNodeKastelanRobotAttackIncendineCombustor : ActionINodeAttack
	{
        public ActionNodeKastelanRobotAttackIncendineCombustor() { }
		
        public override void BeginAttack()
        { }

		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            
            // Unlike ActionNodeCtanAttackFire, the end event here is the fixed Attack_Hit_End and
            // the point is a literal name. Changing either means editing this call.
            SingleShot<VFXIncendineCombustorContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range,  NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().incendineCombustorKastelanAttack,  NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End,  "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1",  NodeConfig.TRIGGER.Attack_Range_End);
		}

        public override void EndAttack()
        {
            
        }
	}
}
