using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;


using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node skitarii vanguard attack Radium Carbine.
    /// </summary>
    public class ActionNodeSkitariiVanguardAttackRadiumCarbine : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiVanguardAttackRadiumCarbine"/> class.
        /// </summary>
        public ActionNodeSkitariiVanguardAttackRadiumCarbine() { }

        /// <summary>
        /// Begins the attack.
        /// </summary>
        public override void BeginAttack()
        {
        }

        /// <summary>
        /// Attack.
        /// </summary>
        /// <param name="targetDestroyableInfo"><c>TargetDestroyableInfo</c> object</param>
        /// <param name="destination">Where laser will hit, may be null for melee</param>
        /// <param name="hitInfon">Hit information</param>
        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfon)
        {
            // This shot uses a 1.0 pause with true, a 0f extra value and a callback. The callback
            // queues both carbine sounds and a 0.257 wait, and SingleShotWithPause decides where
            // in the shot sequence they land.
            this.SingleShotWithPause<VFXRadiumCarbineContainer>(1.0f, true,targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().radiumCarbineAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_RADIUM_JEZZAIL",
                NodeConfig.TRIGGER.Attack_Range_End,0f,delegate () {

                AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_RADIUMcarbine_TIR", item.Get().gameObject));
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_RADIUMcarbine_TIR_REVERB_2d", item.Get().gameObject));

                // Delays the steps that follow the sounds by 0.257.
                AppendStep(new StepWait(0.257f));

            });
        }

        /// <summary>
        /// Ends the attack.
        /// </summary>
        public override void EndAttack()
        {
        }
    }
}
