/*
 * Turns the entries collected for a hit into amounts restored to the target's physical armor,
 * energetic armor and health. CalculateValues seeds all three types at zero and adds each entry's
 * rolled amount by damage type. It then hands the result to ClampAndRemove, which caps every
 * amount at what is missing up to that type's maximum and drops types with nothing to restore.
 * AddValue lets a caller raise one remaining type afterwards, and it reruns the same clamping
 * against the target's life at that moment.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class HitInfoHeal : HitInfo
    {
        public HitInfoHeal(TargetDestroyableInfo targetDestroyableInfo) : base(targetDestroyableInfo, TaskConfig.TASK_ATTACK_TYPE.NONE)
        {
        }

        protected override void CalculateValues()
        {
            // A heal is recorded as a plain hit; no other outcome is rolled here.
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
                // The cast to int drops any fraction of the roll.
                var value = (int)(damage.GetDamage().GetRandom());
                var damageType = damage.GetDamageType();

                // Only ALL, ALL_ARMOR, HEALTH, RANDOM_ARMOR, PHYSICAL and ENERGETIC add anything
                // here. The health-split types that the flat-damage calculation handles fall to
                // the default case and restore nothing.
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
                    case DamageConstant.DAMAGE_TYPE.RANDOM_ARMOR:
                        // Points go one at a time to an armor type that, counting what is already
                        // queued, is still below its maximum. When both are below their maximum
                        // each point is a coin flip, and the loop ends once both would be full.
                        // For example, value 4 with physical at 9 of 10 and energetic full queues
                        // 1 physical point and stops.
                        for (var i = 0; i < value; i++)
                        {
                            if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) + values[EntityLife.TYPE.ARMOR_PHYSICAL] >= life.GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) && 
                                life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) + values[EntityLife.TYPE.ARMOR_ENERGETIC] >= life.GetMax(EntityLife.TYPE.ARMOR_ENERGETIC))
                            {
                                break;
                            }

                            EntityLife.TYPE type;

                            if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) + values[EntityLife.TYPE.ARMOR_PHYSICAL] < life.GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) &&
                                life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) + values[EntityLife.TYPE.ARMOR_ENERGETIC] >= life.GetMax(EntityLife.TYPE.ARMOR_ENERGETIC))
                            {
                                type = EntityLife.TYPE.ARMOR_PHYSICAL;
                            }
                            else if (life.Get(EntityLife.TYPE.ARMOR_PHYSICAL) + values[EntityLife.TYPE.ARMOR_PHYSICAL] >= life.GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) &&
                                     life.Get(EntityLife.TYPE.ARMOR_ENERGETIC) + values[EntityLife.TYPE.ARMOR_ENERGETIC] < life.GetMax(EntityLife.TYPE.ARMOR_ENERGETIC))
                            {
                                type = EntityLife.TYPE.ARMOR_ENERGETIC;
                            }
                            else
                            {
                                // Random.Range with int bounds returns 0 or 1 here: 0 picks
                                // energetic and 1 picks physical.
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
                    default:
                        break;
                }
            }

            ClampAndRemove();
        }

        /// <summary>
        /// Each cap is the missing amount, max minus current. Healing 5 on health at 7 of 10
        /// therefore stores 3 in clampedValues while values keeps 5. The ContainsKey checks matter
        /// because this also runs from AddValue after earlier passes may have removed keys.
        /// </summary>
        void ClampAndRemove()
        {
            var life = targetDestroyableInfo.GetTarget().GetLife();

            if (clampedValues.ContainsKey(EntityLife.TYPE.ARMOR_PHYSICAL))
            {
                clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_PHYSICAL], 0, life.GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) - life.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
            }

            if (clampedValues.ContainsKey(EntityLife.TYPE.ARMOR_ENERGETIC))
            {
                clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] = Mathf.Clamp(values[EntityLife.TYPE.ARMOR_ENERGETIC], 0, life.GetMax(EntityLife.TYPE.ARMOR_ENERGETIC) - life.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
            }

            if (clampedValues.ContainsKey(EntityLife.TYPE.HEALTH))
            {
                clampedValues[EntityLife.TYPE.HEALTH] = Mathf.Clamp(values[EntityLife.TYPE.HEALTH], 0, life.GetMax(EntityLife.TYPE.HEALTH) - life.Get(EntityLife.TYPE.HEALTH));
            }

            // A type with nothing to restore is removed from both collections together, so the two
            // keep the same keys.
            if (clampedValues.ContainsKey(EntityLife.TYPE.ARMOR_PHYSICAL) && clampedValues[EntityLife.TYPE.ARMOR_PHYSICAL] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.ARMOR_PHYSICAL);
                values.Remove(EntityLife.TYPE.ARMOR_PHYSICAL);
            }

            if (clampedValues.ContainsKey(EntityLife.TYPE.ARMOR_ENERGETIC) && clampedValues[EntityLife.TYPE.ARMOR_ENERGETIC] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.ARMOR_ENERGETIC);
                values.Remove(EntityLife.TYPE.ARMOR_ENERGETIC);
            }

            if (clampedValues.ContainsKey(EntityLife.TYPE.HEALTH) && clampedValues[EntityLife.TYPE.HEALTH] == 0)
            {
                clampedValues.Remove(EntityLife.TYPE.HEALTH);
                values.Remove(EntityLife.TYPE.HEALTH);
            }
        }

        /// <summary>
        /// type must still be present in values, meaning one that ClampAndRemove has kept. A
        /// removed type is not brought back here, and the caps are recomputed from the target's
        /// current life.
        /// </summary>
        public void AddValue(EntityLife.TYPE type, int value)
        {
            values[type] += value;

            ClampAndRemove();
        }
    }
}
