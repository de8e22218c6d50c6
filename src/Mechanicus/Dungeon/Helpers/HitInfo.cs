/*
 * Works out the result of one attack: whether it is dodged, lands or lands critically, and how
 * much physical armor, energetic armor and health the target should lose. The abstract HitInfo
 * constructor copies the damage ranges out of a TargetDestroyableInfo, picks a global damage type
 * from the first physical or energetic entry, sorts the entries by type, and then calls
 * CalculateValues, which subclasses supply. HitInfoBasicAttack rolls dodge, defensive-matrix dodge
 * and critical, lets shield buffs soak damage, applies the target's receive-damage attributes and
 * fills raw and clamped per-pool totals. Callers read the results only through IHitInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public abstract class HitInfo : IHitInfo
    {
        /// <summary>
        /// Damage per life pool, limited to 0 through the target's current amount of that pool;
        /// pools that end at 0 are removed, so a missing key means no damage to that pool.
        /// </summary>
        protected Dictionary<EntityLife.TYPE, int> clampedValues = new Dictionary<EntityLife.TYPE, int>();
        /// <summary>
        /// Unclamped damage per pool, with the same keys as clampedValues after CalculateValues
        /// finishes.
        /// </summary>
        protected Dictionary<EntityLife.TYPE, int> values = new Dictionary<EntityLife.TYPE, int>();
        /// <summary>
        /// Stays ALL unless a physical or energetic entry is found; CanDodge uses it to pick which
        /// undodgeable attribute of the attacker applies.
        /// </summary>
        protected DamageConstant.DAMAGE_TYPE globalDamageType = DamageConstant.DAMAGE_TYPE.ALL;
        protected DamageConstant.HIT_TYPE hitType;
        protected TargetDestroyableInfo targetDestroyableInfo;
        /// <summary>
        /// Stays null when the info is null, in which case GetDamageType reports NONE.
        /// </summary>
        protected List<IHitInfoDamage> damages;
        protected INodeAttributable sourceAttributable;
        [CanBeNull] protected INodeAttributable targetAttributable;
        /// <summary>
        /// One entry per shield buff found on the target's side, holding how much of that shield
        /// this hit uses up.
        /// </summary>
        protected List<HitInfoShield> shieldDamages = new List<HitInfoShield>();

        private TaskConfig.TASK_ATTACK_TYPE attackType;

        /// <summary>
        /// Shared instance built from null info, so the constructor returns early and
        /// CalculateValues never runs: it has no damages, empty value maps, hit type HIT (set by
        /// the initializer after construction), and GetDamageType returns NONE.
        /// </summary>
        public static IHitInfo emptyHit = new HitInfoBasicAttack(null, TaskConfig.TASK_ATTACK_TYPE.NONE)
        {
            hitType = DamageConstant.HIT_TYPE.HIT
        };

        /// <summary>
        /// CalculateValues is called from here, before any subclass constructor body runs, so an
        /// override may rely only on the fields this constructor has set.
        /// </summary>
        protected HitInfo(TargetDestroyableInfo targetDestroyableInfo, TaskConfig.TASK_ATTACK_TYPE attackType =
            TaskConfig.TASK_ATTACK_TYPE.NONE)
        {
            this.targetDestroyableInfo = targetDestroyableInfo;
            this.attackType = attackType;
            if (targetDestroyableInfo == null) return;
            sourceAttributable = targetDestroyableInfo.Source;
            targetAttributable = targetDestroyableInfo.GetTarget();
            damages = new List<IHitInfoDamage>();
            foreach (var info in targetDestroyableInfo.GetDamages())
            {
                damages.Add(new HitInfoDamage(info.GetDamage().Min, info.GetDamage().Max, info.GetDamageType()));
                // The first matching entry in the info's own order wins, before sorting; for
                // entries [HEALTH, PHYSICAL, ENERGETIC] the global type becomes PHYSICAL, and a
                // list with only HEALTH, ALL or RANDOM_ARMOR leaves it at ALL.
                if (globalDamageType != DamageConstant.DAMAGE_TYPE.ALL) continue;

                switch (info.GetDamageType())
                {
                    case DamageConstant.DAMAGE_TYPE.ENERGETIC:
                    case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                        globalDamageType = DamageConstant.DAMAGE_TYPE.ENERGETIC;
                        break;
                    case DamageConstant.DAMAGE_TYPE.PHYSICAL:
                    case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                        globalDamageType = DamageConstant.DAMAGE_TYPE.PHYSICAL;
                        break;
                }
            }

            // Sorting by the enum value means GetDamageType reports the lowest-ordered type, which
            // need not be the one that set globalDamageType.
            this.damages = this.damages.OrderBy(info => info.GetDamageType()).ToList();
            // Runs last, so the subclass sees the sorted damages and the final global damage type.
            CalculateValues();
        }

        TargetDestroyableInfo IHitInfo.GetInfo()
        {
            return targetDestroyableInfo;
        }

        Dictionary<EntityLife.TYPE, int> IHitInfo.GetClampedValues()
        {
            return clampedValues;
        }

        Dictionary<EntityLife.TYPE, int> IHitInfo.GetValues()
        {
            return values;
        }

        IEnumerable<HitInfoShield> IHitInfo.GetShieldDamages()
        {
            return shieldDamages;
        }

        DamageConstant.DAMAGE_TYPE IHitInfo.GetDamageType()
        {
            if (damages == null || damages.Count == 0) return DamageConstant.DAMAGE_TYPE.NONE;
            return damages[0].GetDamageType();
        }

        DamageConstant.HIT_TYPE IHitInfo.GetHitType()
        {
            return hitType;
        }

        TaskConfig.TASK_ATTACK_TYPE IHitInfo.GetAttackType()
        {
            return attackType;
        }

        /// <summary>
        /// Only DODGE and MISS count as misses; HIT and HIT_CRITICAL both count as hits.
        /// </summary>
        bool IHitInfo.HasHit()
        {
            if (hitType == DamageConstant.HIT_TYPE.DODGE || hitType == DamageConstant.HIT_TYPE.MISS) return false;
            return true;
        }

        protected abstract void CalculateValues();
    }

    /// <summary>
    /// Pairs one damage range with its damage type; both are fixed at construction.
    /// </summary>
    public class HitInfoDamage : IHitInfoDamage
    {
        private ZenveVik.Utils.ValueRangeInt value;
        private DamageConstant.DAMAGE_TYPE type;

        private HitInfoDamage(ZenveVik.Utils.ValueRangeInt value, DamageConstant.DAMAGE_TYPE type)
        {
            this.value = value;
            this.type = type;
        }

        public HitInfoDamage(int min, int max, DamageConstant.DAMAGE_TYPE type) : this(
            new ZenveVik.Utils.ValueRangeInt(min, max), type)
        {
        }

        ZenveVik.Utils.ValueRangeInt IHitInfoDamage.GetDamage()
        {
            return value;
        }

        DamageConstant.DAMAGE_TYPE IHitInfoDamage.GetDamageType()
        {
            return type;
        }
    }

    /// <summary>
    /// Planned absorption by one shield buff; the buff's own shield amount is not changed here.
    /// </summary>
    public class HitInfoShield
    {
        public INodeBuffable nodeBuffable;
        public BuffShield buff;
        /// <summary>
        /// Total absorbed across all damage entries of the hit; the clamp in CalculateValues keeps
        /// it at or below buff.shieldAmount.
        /// </summary>
        public int damage;

        public HitInfoShield(INodeBuffable nodeBuffable, BuffShield buff)
        {
            this.nodeBuffable = nodeBuffable;
            this.buff = buff;
        }
    }

    public class HitInfoBasicAttack : HitInfo
    {
        public HitInfoBasicAttack(TargetDestroyableInfo targetDestroyableInfo,
            TaskConfig.TASK_ATTACK_TYPE attackType) : base(targetDestroyableInfo, attackType)
        {
        }

        /// <summary>
        /// The target's dodge attribute is rolled only when there is a target, the researcher lacks
        /// IGNORE_DODGE, and the attacker has no positive undodgeable attribute for the global
        /// damage type; with a global type of ALL, neither attribute check applies.
        /// </summary>
        private bool CanDodge()
        {
            if (targetAttributable == null) return false;
            if (targetDestroyableInfo.GetResearcher()
                .ContainsHitBehaviours(DamageConstant.HIT_BEHAVIOURS.IGNORE_DODGE))
                return false;
            if (globalDamageType == DamageConstant.DAMAGE_TYPE.ENERGETIC && sourceAttributable.GetAttributes()
                    .GetValue<AttributeDamageEnergeticUndodgeable>() > 0) return false;
            if (globalDamageType == DamageConstant.DAMAGE_TYPE.PHYSICAL &&
                sourceAttributable.GetAttributes().GetValue<AttributeDamagePhysicalUndodgeable>() > 0) return false;
            return true;
        }

        /// <summary>
        /// Order matters: dodge, defensive-matrix dodge, critical roll, shield collection,
        /// per-entry damage, then clamping and pruning; a dodge returns before any values or shield
        /// entries are created.
        /// </summary>
        protected override void CalculateValues()
        {
            if (CanDodge())
            {
                var dodge = targetAttributable.GetAttributes().GetValue<AttributeDodge>();
                // Dodge is a percentage compared with <=, so 25 dodges about a quarter of the time
                // and 100 or more always dodges.
                var dodged = UnityEngine.Random.Range(0.0f, 100.0f) <= dodge;
                if (dodged)
                {
                    hitType = DamageConstant.HIT_TYPE.DODGE;
                    return;
                }
            }

            hitType = DamageConstant.HIT_TYPE.HIT;

            // The defensive-matrix check runs even when CanDodge is false. Only matrices whose
            // Target is this attacker count, and only the one with the highest dodgePercent is
            // rolled, once.
            var targetNodeBuffable = targetAttributable as INodeBuffable;
            if (targetNodeBuffable != null)
            {
                BuffDefensiveMatrix defensiveMatrix = null;
                foreach (var buff in targetNodeBuffable.GetBuffs().Gets<BuffDefensiveMatrix>())
                {
                    if (buff.Target == sourceAttributable)
                    {
                        if (defensiveMatrix == null || defensiveMatrix.dodgePercent < buff.dodgePercent)
                            defensiveMatrix = buff;
                    }
                }

                if (defensiveMatrix != null)
                {
                    var dodged = UnityEngine.Random.Range(0.0f, 100.0f) <= defensiveMatrix.dodgePercent;
                    if (dodged)
                    {
                        hitType = DamageConstant.HIT_TYPE.DODGE;
                        return;
                    }
                }
            }

            // Uses a strict <, so a critical value of 0 never crits and 100 always does.
            var critical = targetDestroyableInfo.Source.GetAttributes().GetValue<AttributeCritical>();
            if (!targetDestroyableInfo.GetResearcher()
                .ContainsHitBehaviours(DamageConstant.HIT_BEHAVIOURS.NO_CRITICAL))
            {
                var isCritical = UnityEngine.Random.Range(0.0f, 100.0f) < critical;
                if (isCritical) hitType = DamageConstant.HIT_TYPE.HIT_CRITICAL;
            }

            // Current pool amounts, used below both to subtract armor and to clamp the totals.
            var targetLife = targetDestroyableInfo.GetTarget().GetLife();

            // All three pools start at 0 in both maps so the += steps below never hit a missing
            // key.
            clampedValues.Add(EntityLife.TYPE.ARMOR_PHYSICAL, 0);
            clampedValues.Add(EntityLife.TYPE.ARMOR_ENERGETIC, 0);
            clampedValues.Add(EntityLife.TYPE.HEALTH, 0);
            values.Add(EntityLife.TYPE.ARMOR_PHYSICAL, 0);
            values.Add(EntityLife.TYPE.ARMOR_ENERGETIC, 0);
            values.Add(EntityLife.TYPE.HEALTH, 0);

            // Each active buffable found for the target's node player that carries a BuffShield
            // gets an entry, so shields on other nodes can soak damage aimed at this target.
            var collection =
                SearchINodeBuffableFactory.GetAllActive(targetDestroyableInfo.GetTarget().GetNodePlayer());
            foreach (var buffable in collection)
            {
                var buff = buffable.GetBuffs().Get<BuffShield>();
                if (buff == null) continue;

                shieldDamages.Add(new HitInfoShield(buffable, buff));
            }

            // hitType may change while entries are processed, so an entry sees whatever earlier
            // entries and buffs left it as.
            foreach (var damage in damages)
            {
                var damageInt = 0;

                var sourceNodeBuffable = targetDestroyableInfo.Source as INodeBuffable;
                if (sourceNodeBuffable != null)
                {
                    var criticalShot = sourceNodeBuffable.GetBuffs().Get<BuffCriticalShot>();
                    // A critical-shot buff forces a critical for this and later entries.
                    if (criticalShot != null) hitType = DamageConstant.HIT_TYPE.HIT_CRITICAL;

                    var autoCriticalBuff = sourceNodeBuffable.GetBuffs().Get<BuffAutoCritical>();
                    // Auto-critical takes the range maximum without marking the hit critical.
                    if (autoCriticalBuff != null && autoCriticalBuff.ShouldApply(targetDestroyableInfo.GetEquipment()))
                        damageInt = damage.GetDamage().Max;
                    else
                        damageInt = damage.GetDamage().GetRandom();
                    // Minimum damage overrides random and auto-critical damage and cancels any
                    // critical set so far; a machine spirit of type CRITICAL, checked next, can
                    // set it again.
                    if (sourceNodeBuffable.GetBuffs().Has<BuffDamageMinimum>())
                    {
                        damageInt = damage.GetDamage().Min;
                        hitType = DamageConstant.HIT_TYPE.HIT;
                    }

                    var machineSpirit = sourceNodeBuffable.GetBuffs().Get<BuffMachineSpirit>();
                    if (machineSpirit != null)
                    {
                        // HALF forces plain minimum damage; CRITICAL marks the hit critical, and
                        // the line after this block then raises the damage to the maximum.
                        switch (machineSpirit.type)
                        {
                            case BuffMachineSpirit.TYPE.HALF:
                                hitType = DamageConstant.HIT_TYPE.HIT;
                                damageInt = damage.GetDamage().Min;
                                break;
                            case BuffMachineSpirit.TYPE.CRITICAL:
                                hitType = DamageConstant.HIT_TYPE.HIT_CRITICAL;
                                break;
                        }
                    }
                }
                else
                {
                    damageInt = damage.GetDamage().GetRandom();
                }

                // A critical always deals the range maximum, e.g. 7 for a 3–7 range, whatever was
                // chosen above.
                if (hitType == DamageConstant.HIT_TYPE.HIT_CRITICAL) damageInt = damage.GetDamage().Max;

                var type = damage.GetDamageType();
                // HEALTH_RANDOM becomes HEALTH_PHYSICAL or HEALTH_ENERGETIC with even odds; the
                // integer Range excludes 2.
                if (type == DamageConstant.DAMAGE_TYPE.HEALTH_RANDOM)
                {
                    type = DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL;
                    if (UnityEngine.Random.Range(0, 2) == 0) type = DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC;
                }

                // Shields soak in list order before any target modifiers; e.g. 10 damage against a
                // shield of 6 that has already absorbed 2 takes 4, leaving 6, and a full shield is
                // skipped.
                foreach (var shieldDamage in shieldDamages)
                {
                    if (shieldDamage.buff.shieldAmount == shieldDamage.damage) continue;
                    var shieldShotDamage = Mathf.Clamp(damageInt, 0, shieldDamage.buff.shieldAmount - shieldDamage.damage);
                    shieldDamage.damage += shieldShotDamage;
                    damageInt -= shieldShotDamage;
                }

                // Flat modifiers by type: decreases first, then increases, each truncated to int;
                // for 5 physical damage with decrease 3.7 and increase 1, 5 − 3 + 1 = 3.
                if (targetAttributable != null)
                {
                    if (DamageConstant.IsPhysical(type))
                        damageInt -= (int) targetAttributable.GetAttributes()
                            .GetValue<AttributeReceiveDamagePhysicalDecrease>();
                    if (DamageConstant.IsEnergetic(type))
                        damageInt -= (int) targetAttributable.GetAttributes()
                            .GetValue<AttributeReceiveDamageEnergeticDecrease>();
                    if (DamageConstant.IsPhysical(type))
                        damageInt += (int) targetAttributable.GetAttributes()
                            .GetValue<AttributeReceiveDamagePhysicalIncrease>();
                    if (DamageConstant.IsEnergetic(type))
                        damageInt += (int) targetAttributable.GetAttributes()
                            .GetValue<AttributeReceiveDamageEnergeticIncrease>();
                }

                // With the same value as upper bound, this only raises negative damage to 0 and
                // leaves positive damage unchanged.
                damageInt = Mathf.Clamp(damageInt, 0, damageInt);


                var fixedType = type;
                // Ignore-armor turns armor-checked health damage into plain HEALTH so the armor
                // subtraction below is skipped.
                if (sourceNodeBuffable != null && sourceNodeBuffable.GetBuffs().Has<BuffIgnoreArmor>())
                {
                    if (type == DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC ||
                        type == DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL)
                        fixedType = DamageConstant.DAMAGE_TYPE.HEALTH;
                }


                switch (fixedType)
                {
                    case DamageConstant.DAMAGE_TYPE.ALL:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += damageInt;
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += damageInt;
                        values[EntityLife.TYPE.HEALTH] += damageInt;
                        break;
                    case DamageConstant.DAMAGE_TYPE.ALL_ARMOR:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += damageInt;
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += damageInt;
                        break;
                    case DamageConstant.DAMAGE_TYPE.HEALTH:
                        values[EntityLife.TYPE.HEALTH] += damageInt;
                        break;
                    // A non-critical hit loses the target's current physical armor from health
                    // damage, e.g. 10 against 4 armor gives 6 and 5 against 8 gives 0; a critical
                    // goes to health in full. The armor pool itself is not reduced.
                    case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                    {
                        var newDamage = damageInt;
                        if (hitType != DamageConstant.HIT_TYPE.HIT_CRITICAL)
                        {
                            newDamage = Mathf.Clamp(damageInt, 0,
                                damageInt - targetLife.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
                            newDamage = Mathf.Max(newDamage, 0);
                        }

                        values[EntityLife.TYPE.HEALTH] += newDamage;
                    }
                        break;
                    // Same rule as the physical case, but against the target's current energetic
                    // armor.
                    case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                    {
                        var newDamage = damageInt;
                        if (hitType != DamageConstant.HIT_TYPE.HIT_CRITICAL)
                        {
                            newDamage = Mathf.Clamp(damageInt, 0,
                                damageInt - targetLife.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
                            newDamage = Mathf.Max(newDamage, 0);
                        }

                        values[EntityLife.TYPE.HEALTH] += newDamage;
                    }
                        break;
                    // Hands out damage one point at a time to armor pools that still have armor
                    // left after the points already assigned, flipping a coin when both do; once
                    // both are empty the rest is dropped, e.g. 5 damage against 2 physical and 0
                    // energetic armor assigns 2 physical.
                    case DamageConstant.DAMAGE_TYPE.RANDOM_ARMOR:
                        for (int i = 0; i < damageInt; i++)
                        {
                            if (targetLife.Get(EntityLife.TYPE.ARMOR_PHYSICAL) - values[EntityLife.TYPE.ARMOR_PHYSICAL] <=
                                0
                                && targetLife.Get(EntityLife.TYPE.ARMOR_ENERGETIC) -
                                values[EntityLife.TYPE.ARMOR_ENERGETIC] <= 0)
                                break;
                            EntityLife.TYPE rdmType;
                            if (targetLife.Get(EntityLife.TYPE.ARMOR_PHYSICAL) -
                                values[EntityLife.TYPE.ARMOR_PHYSICAL] > 0
                                && targetLife.Get(EntityLife.TYPE.ARMOR_ENERGETIC) -
                                values[EntityLife.TYPE.ARMOR_ENERGETIC] <= 0)
                                rdmType = EntityLife.TYPE.ARMOR_PHYSICAL;
                            else if (targetLife.Get(EntityLife.TYPE.ARMOR_PHYSICAL) -
                                     values[EntityLife.TYPE.ARMOR_PHYSICAL] <= 0
                                     && targetLife.Get(EntityLife.TYPE.ARMOR_ENERGETIC) -
                                     values[EntityLife.TYPE.ARMOR_ENERGETIC] > 0)
                                rdmType = EntityLife.TYPE.ARMOR_ENERGETIC;
                            else
                            {
                                var roll = UnityEngine.Random.Range(0, 2);
                                if (roll == 0) rdmType = EntityLife.TYPE.ARMOR_ENERGETIC;
                                else rdmType = EntityLife.TYPE.ARMOR_PHYSICAL;
                            }

                            values[rdmType] += 1;
                        }

                        break;
                    // Physical and energetic damage reduce only their own armor pool; types not
                    // listed here add nothing.
                    case DamageConstant.DAMAGE_TYPE.PHYSICAL:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += damageInt;
                        break;
                    case DamageConstant.DAMAGE_TYPE.ENERGETIC:
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += damageInt;
                        break;
                }
            }

            // Added once per landed hit, after every entry, whatever the damage types.
            if (targetAttributable != null)
                values[EntityLife.TYPE.HEALTH] += (int) targetAttributable.GetAttributes()
                    .GetValue<AttributeReceiveDamageHealthIncreased>();

            // Each pool's damage is limited to what the target currently has in that pool.
            clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_PHYSICAL], 0,
                targetLife.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
            clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_ENERGETIC], 0,
                targetLife.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
            clampedValues[EntityLife.TYPE.HEALTH] = Mathf.Clamp(values[EntityLife.TYPE.HEALTH], 0,
                targetLife.Get(EntityLife.TYPE.HEALTH));

            // A critical that ends up dealing nothing to any pool is reported as a plain HIT.
            if (hitType == DamageConstant.HIT_TYPE.HIT_CRITICAL && clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] == 0 &&
                clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] == 0 && clampedValues[EntityLife.TYPE.HEALTH] == 0)
                hitType = DamageConstant.HIT_TYPE.HIT;

            // Pools with nothing to lose are removed from both maps, so callers can treat a
            // missing key as no damage.
            if (clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.ARMOR_PHYSICAL);
                values.Remove(EntityLife.TYPE.ARMOR_PHYSICAL);
            }

            if (clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.ARMOR_ENERGETIC);
                values.Remove(EntityLife.TYPE.ARMOR_ENERGETIC);
            }

            if (clampedValues[EntityLife.TYPE.HEALTH] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.HEALTH);
                values.Remove(EntityLife.TYPE.HEALTH);
            }
        }
    }
}
