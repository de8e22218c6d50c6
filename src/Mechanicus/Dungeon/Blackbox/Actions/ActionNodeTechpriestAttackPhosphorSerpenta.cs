/*
 * Phosphor serpenta attack for a techpriest. Attack hands the shot to the inherited SingleShot,
 * typed to VFXPhosphorSerpentaContainer, and adds a callback that appends two firing sounds and a
 * wait. BeginAttack and EndAttack do nothing, and GetPoint picks a slot-specific VFX anchor name.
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
    public class ActionNodeTechpriestAttackPhosphorSerpenta : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackPhosphorSerpenta()
        { }

        public override void BeginAttack()
        { }

        public override void Attack(
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo)
        {
            // Besides the base class's trigger, event and end trigger, the VFX asset, the two hit
            // events and the anchor name, this passes 0 and a callback, both handled inside
            // SingleShot.
            SingleShot<VFXPhosphorSerpentaContainer>(
                targetDestroyableInfo,
                destination,
                GetAttackTrigger(),
                GetAttackEvent(),
                AssetLibrary.Get<VFXLibrary>().phosphorSerpentaAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                GetPoint(),
                GetAttackEndTrigger(),0, () => {
                    // The callback appends its steps through AppendStep, so they join the timeline
                    // where SingleShot invokes it. Both sounds attach to the attacker's
                    // gameObject.
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphoreSERPENTA_TIR", item.Get().gameObject));
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphoreSERPENTA_TIR_REVERB_2d", item.Get().gameObject));
                    // This wait of 0.224 delays every step appended after it by that amount.
                    AppendStep(new StepWait(0.224f));
                }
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
                    return "POINT_VFX_PHOSPHOR_SERPENTA_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_PHOSPHOR_SERPENTA_LVL_1_WEAPON_RIGHT";
            }
            return "POINT_VFX_PHOSPHOR_SERPENTA_LVL_1_WEAPON_LEFT";
        }
    }
}
