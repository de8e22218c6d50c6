/*
 * Gamma pistol attack for a techpriest. Attack hands the whole shot to the inherited SingleShot,
 * typed to VFXGammaPistolContainer, and BeginAttack and EndAttack do nothing. GetPoint picks a
 * slot-specific VFX anchor name. With no loaded-state overrides here, those checks come from the
 * base class.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeTechpriestAttackGammaPistol : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackGammaPistol()
        { }

        public override void BeginAttack()
        { }

        public override void Attack(
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo)
        {
            // Passes the base class's trigger, event and end trigger, the gamma pistol VFX asset,
            // the two hit events to forward, and the anchor name from GetPoint.
            SingleShot<VFXGammaPistolContainer>(
                targetDestroyableInfo,
                destination,
                GetAttackTrigger(),
                GetAttackEvent(),
                AssetLibrary.Get<VFXLibrary>().gammaPistolAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                GetPoint(),
                GetAttackEndTrigger()
            );
        }        

        public override void EndAttack()
        { }

        /// <summary>
        /// WEAPON_RIGHT maps to the right anchor. WEAPON_LEFT and any other slot value fall back to
        /// the left anchor.
        /// </summary>
        private string GetPoint()
        {
            switch (slot)
            {
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_GAMMA_PISTOL_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_GAMMA_PISTOL_LVL_1_WEAPON_RIGHT";
            }
            return "POINT_VFX_GAMMA_PISTOL_LVL_1_WEAPON_LEFT";
        }
    }
}
