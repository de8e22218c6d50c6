/*
 * Result of a hit: the target info and per-life-type values, both raw and clamped to their
 * maximums. It also holds the shield damages, the damage, hit and attack types, and whether the
 * hit landed.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Helpers
{
    public interface IHitInfo
    {
        // =============== METHODS ================

        TargetDestroyableInfo GetInfo();

        /// <summary>
        /// Get clamped values (ex: hp can't be > hpMax, ...).
        /// </summary>
        Dictionary<EntityLife.TYPE, int> GetClampedValues();

        /// <summary>
        /// Unclamped counterpart of GetClampedValues, keyed by the same life types.
        /// </summary>
        Dictionary<EntityLife.TYPE, int> GetValues();

        IEnumerable<HitInfoShield> GetShieldDamages();

        DamageConstant.DAMAGE_TYPE GetDamageType();

        DamageConstant.HIT_TYPE GetHitType();

        TaskConfig.TASK_ATTACK_TYPE GetAttackType();

        bool HasHit();
    }
}
