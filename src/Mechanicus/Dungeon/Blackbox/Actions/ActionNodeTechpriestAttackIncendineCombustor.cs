/*
 * Plays the incendine combustor attack by handing each target to the shared SingleShot routine
 * with the combustor VFX asset and muzzle point. The begin and end phases add nothing, so the
 * whole sequence comes from that single call per target.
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
    public class ActionNodeTechpriestAttackIncendineCombustor : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackIncendineCombustor() : base() { }

        public override void BeginAttack()
        {            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Gives both hit events and 0.0f as the last argument, the same pattern the arc pistol
            // uses.
            this.SingleShot<VFXIncendineCombustorContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().incendineCombustorAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, GetPoint(), GetAttackEndTrigger(), 0.0f);
        }

        public override void EndAttack()
        {            
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // An unlisted slot falls through to the left point. For example, only WEAPON_RIGHT
                // returns the right-hand point name.
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
