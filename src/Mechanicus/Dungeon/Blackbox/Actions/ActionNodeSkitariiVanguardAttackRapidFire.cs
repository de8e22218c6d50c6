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
    /// Node skitarii vanguard attack rapid fire.
    /// </summary>
    public class ActionNodeSkitariiVanguardAttackRapidFire : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiVanguardAttackRapidFire"/> class.
        /// </summary>
        public ActionNodeSkitariiVanguardAttackRapidFire() { }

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
            // Same as the radium carbine shot (1.0 pause, true, POINT_VFX_RADIUM_JEZZAIL), except
            // the extra value is 2f and there is no sound callback.
            this.SingleShotWithPause<VFXRadiumCarbineContainer>(1.0f, true,targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().radiumCarbineAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_RADIUM_JEZZAIL", 
                NodeConfig.TRIGGER.Attack_Range_End, 2f);
        }

        /// <summary>
        /// Ends the attack.
        /// </summary>
        public override void EndAttack()
        {
        }
    }
}
