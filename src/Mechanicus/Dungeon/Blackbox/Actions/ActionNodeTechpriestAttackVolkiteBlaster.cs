/*
 * Plays the volkite blaster attack by handing each target to the shared SingleShot routine. The
 * begin and end phases are empty. It matches the arc pistol and combustor pattern, except that its
 * trailing argument is 0.8f instead of 0.0f.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeTechpriestAttackVolkiteBlaster : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackVolkiteBlaster() : base() { }

        public override void BeginAttack()
        {            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Passes both hit events, the volkite VFX asset, the slot's muzzle point and 0.8f as
            // the final argument.
            this.SingleShot<VFXVolkiteBlasterContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().volkiteBlasterAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, GetPoint(), GetAttackEndTrigger(), 0.8f);
        }

        public override void EndAttack()
        {            
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // Slots other than WEAPON_RIGHT get the left muzzle point.
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_VOLKITE_BLASTER_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_VOLKITE_BLASTER_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
