/*
 * Turns the damage entries collected for a hit into amounts removed from the target's physical
 * armor, energetic armor and health, passing no attack type to the base. CalculateValues seeds all
 * three types at zero and adds each entry's rolled amount according to its damage type. It then
 * stores in clampedValues the part the target can actually lose. Finally it removes every type
 * whose clamped amount is zero, leaving the raw totals in values for the types that remain.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class HitInfoFlatDamage : HitInfo
    {
        public HitInfoFlatDamage(TargetDestroyableInfo targetDestroyableInfo) : base(targetDestroyableInfo, TaskConfig.TASK_ATTACK_TYPE.NONE)
        {
        }

        protected override void CalculateValues()
        {
            // A flat hit is recorded as a plain hit; no miss or other outcome is rolled here.
            hitType = DamageConstant.HIT_TYPE.HIT;

            var life = targetDestroyableInfo.GetTarget().GetLife();

            // Seeding all three types at 0 lets the additions below run without checking for
            // missing keys.
            clampedValues.Add(EntityLife.TYPE.ARMOR_PHYSICAL, 0);
            clampedValues.Add(EntityLife.TYPE.ARMOR_ENERGETIC, 0);
            clampedValues.Add(EntityLife.TYPE.HEALTH, 0);

            values.Add(EntityLife.TYPE.ARMOR_PHYSICAL, 0);
            values.Add(EntityLife.TYPE.ARMOR_ENERGETIC, 0);
            values.Add(EntityLife.TYPE.HEALTH, 0);

            foreach (var damage in damages)
            {
                // The cast to int drops any fraction of the roll, so 4.7 becomes 4.
                var value = (int)(damage.GetDamage().GetRandom());
                var damageType = damage.GetDamageType();

                if (damageType == DamageConstant.DAMAGE_TYPE.HEALTH_RANDOM)
                {
                    damageType = DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL;
                    // Random.Range with int bounds excludes the upper bound, so this is a coin
                    // flip: 0 picks energetic and 1 keeps physical.
                    if (Random.Range(0, 2) == 0)
                    {
                        damageType = DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC;
                    }
                }

                switch (damageType)
                {
                    case DamageConstant.DAMAGE_TYPE.ALL:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += value;
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += value;

                        values[EntityLife.TYPE.HEALTH] += value;
                        break;
                    case DamageConstant.DAMAGE_TYPE.ALL_ARMOR:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += value;
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += value;
                        break;
                    case DamageConstant.DAMAGE_TYPE.HEALTH:
                        values[EntityLife.TYPE.HEALTH] += value;
                        break;
                    case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                        // Only the part of the hit above the target's current physical armor
                        // reaches health, and the armor itself gains nothing in values here. With
                        // value 10 and armor 4 the upper bound is 6, so health gains 6. With value
                        // 3 and armor 5 the bound is -2, Mathf.Clamp returns -2, and the Max below
                        // raises it to 0.
                        int clampedHealth = Mathf.Clamp(value, 0, value - life.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
                        clampedHealth = Mathf.Max(clampedHealth, 0);

                        values[EntityLife.TYPE.HEALTH] += clampedHealth;
                        break;
                    case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                        // This works like the physical case, measured against the current
                        // energetic armor.
                        int clampedHealth2 = Mathf.Clamp(value, 0, value - life.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
                        clampedHealth2 = Mathf.Max(clampedHealth2, 0);

                        values[EntityLife.TYPE.HEALTH] += clampedHealth2;
                        break;
                    case DamageConstant.DAMAGE_TYPE.RANDOM_ARMOR:
                        // The amount is spent one point at a time against current armor minus what
                        // is already queued. Points therefore go only to an armor type that still
                        // has some left, with a coin flip when both do, and the loop stops once
                        // both are used up. For example, value 5 with physical 2 and energetic 0
                        // queues 2 physical points and stops.
                        for (var i = 0; i < value; i++)
                        {
                            if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) - values[EntityLife.TYPE.ARMOR_PHYSICAL] <= 0 && life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) - values[EntityLife.TYPE.ARMOR_ENERGETIC] <= 0)
                            {
                                break;
                            }

                            EntityLife.TYPE type;

                            if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) - values[EntityLife.TYPE.ARMOR_PHYSICAL] > 0 &&
                                life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) - values[EntityLife.TYPE.ARMOR_ENERGETIC] <= 0)
                            {
                                type = EntityLife.TYPE.ARMOR_PHYSICAL;
                            }
                            else if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) - values[EntityLife.TYPE.ARMOR_PHYSICAL] <= 0 &&
                                     life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) - values[EntityLife.TYPE.ARMOR_ENERGETIC] > 0)
                            {
                                type = EntityLife.TYPE.ARMOR_ENERGETIC;
                            }
                            else
                            {
                                int rndValue = Random.Range(0, 2);

                                if (rndValue == 0)
                                {
                                    type = EntityLife.TYPE.ARMOR_ENERGETIC;
                                }
                                else
                                {
                                    type = EntityLife.TYPE.ARMOR_PHYSICAL;
                                }
                            }

                            values[type] += 1;
                        }
                        break;
                    case DamageConstant.DAMAGE_TYPE.PHYSICAL:
                        values[EntityLife.TYPE.ARMOR_PHYSICAL] += value;
                        break;
                    case DamageConstant.DAMAGE_TYPE.ENERGETIC:
                        values[EntityLife.TYPE.ARMOR_ENERGETIC] += value;
                        break;
                    // Any other damage type contributes nothing.
                    default:
                        break;
                }
            }

            // clampedValues is capped at what the target currently has. For example, 12 health
            // damage against 8 health stores 8, while values keeps the raw 12.
            clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_PHYSICAL], 0, life.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
            clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_ENERGETIC], 0, life.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
            clampedValues[EntityLife.TYPE.HEALTH] = Mathf.Clamp(values[EntityLife.TYPE.HEALTH], 0, life.Get(EntityLife.TYPE.HEALTH));

            // A type left with nothing to remove is dropped from both collections, so only the
            // types actually affected remain.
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
