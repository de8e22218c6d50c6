/*
 * Plays the arc pistol attack for a techpriest through the shared SingleShot routine, called once
 * per target from Attack. BeginAttack and EndAttack are empty, so the animation, VFX and timing
 * all come from that call. The VFX asset, the muzzle point and the trailing 0.0f argument set it
 * apart from the other single-shot weapons.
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
    public class ActionNodeTechpriestAttackArcPistol : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackArcPistol() : base() { }

        public override void BeginAttack()
        {            
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Passes both Attack_Hit and Attack_Hit_End as the hit events, together with the
            // slot's muzzle point name from GetPoint.
            this.SingleShot<VFXArcPistolContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().arcPistolAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, GetPoint(), GetAttackEndTrigger(), 0.0f);
        }

        public override void EndAttack()
        {            
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // Any slot other than WEAPON_RIGHT falls through to the left muzzle point, so
                // every slot value gets a point name.
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_ARC_PISTOL_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_ARC_PISTOL_LVL_1_WEAPON_RIGHT";
            }
        }
        /// <summary>
        /// The left side always reports unloaded and the right side always reports loaded,
        /// whichever slot the weapon is in.
        /// </summary>
        protected override bool IsLoadedLeft()
        {
            return false;
        }
        protected override bool IsLoadedRight()
        {
            return true;
        }

    }
}
