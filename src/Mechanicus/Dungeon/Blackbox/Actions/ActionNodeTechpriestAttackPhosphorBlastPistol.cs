/*
 * Phosphor blast pistol attack for a techpriest. Attack hands the shot to the inherited
 * SingleShot, typed to VFXPhosphorBlastPistolContainer, and adds a callback that appends two
 * firing sounds and a wait. BeginAttack and EndAttack do nothing, and GetPoint picks a
 * slot-specific VFX anchor name.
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
    public class ActionNodeTechpriestAttackPhosphorBlastPistol : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackPhosphorBlastPistol()
        { }

        public override void BeginAttack()
        { }

        public override void Attack(
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo)
        {
            // Besides the base class's trigger, event and end trigger, the VFX asset, the two hit
            // events and the anchor name, this passes 0 and a callback. Their handling lives in
            // SingleShot.
            SingleShot<VFXPhosphorBlastPistolContainer>(
                targetDestroyableInfo,
                destination,
                GetAttackTrigger(),
                GetAttackEvent(),
                AssetLibrary.Get<VFXLibrary>().phosphorBlastPistolAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                GetPoint(),
                GetAttackEndTrigger(), 
                0, 
                () => {
                    // The callback appends its steps through AppendStep, so they join the timeline
                    // at the point where SingleShot invokes it. Both sounds attach to the
                    // attacker's gameObject.
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphorBLASTpistol_TIR", item.Get().gameObject));
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphorBLASTpistol_TIR_REVERB_2d", item.Get().gameObject));
                    // This wait of 0.15, longer than the macrostubber's 0.074, delays every step
                    // appended after it.
                    AppendStep(new StepWait(0.15f));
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
                    return "POINT_VFX_PHOSPHOR_BLAST_PISTOL_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_PHOSPHOR_BLAST_PISTOL_LVL_1_WEAPON_RIGHT";
            }
            return "POINT_VFX_PHOSPHOR_BLAST_PISTOL_LVL_1_WEAPON_LEFT";
        }
    }
}
