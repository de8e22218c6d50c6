using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using UnityEngine;

using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node skitarii ranger attack galvanic rifle.
    /// </summary>
    public class ActionNodeSkitariiRangerAttackGalvanicRifle : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiRangerAttackGalvanicRifle"/> class.
        /// </summary>
        public ActionNodeSkitariiRangerAttackGalvanicRifle() { }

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
            // This makes a single ranged shot with a 0.2 pause and the false flag. The rifle
            // effect is spawned from POINT_VFX_GALVANIC_RIFLE when the animation raises the VFX
            // event, and the hit, hit-end and range-end steps follow in that order.
            this.SingleShotWithPause<VFXGalvanicRifleContainer>(0.2f,false,targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().galvanicRifleAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_GALVANIC_RIFLE", NodeConfig.TRIGGER.Attack_Range_End);
        }

        /// <summary>
        /// Ends the attack.
        /// </summary>
        public override void EndAttack()
        {
        }
    }
}
