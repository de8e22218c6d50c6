/*
 * Answers combat questions about nodes that carry skills: which base attack does the most to a
 * given target, which skills are weapon skills or currently executable, whether armor is ignored
 * or broken, and whether the node has any action left. Damage estimates come from GetDamageToDeal,
 * which feeds a skill's damage into the target's armor-aware GetPredictedDamages; when the target
 * is unscanned, the caller falls back to raw figures. Dead nodes yield no attack. The skill
 * filters combine enabled target behaviours, an executable attack task and the BASE_ATTACK tag.
 */
using System.Collections.Generic;
using System.Linq;

using BehaviorDesigner.Runtime;

using JetBrains.Annotations;
using ZenveVik.Utils;

using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;

using UnityEngine;
using UnityEngine.AI;

namespace Mechanicus.Dungeon.Entities
{
    public static class INodeSkillableExtension
    {
        #region Use skill
        /// <summary>
        /// Shortcut that drops the min and max damage totals.
        /// </summary>
        public static ISkill GetBestBaseAttackOn(this INodeSkillable nodeSkillable, INodeDestroyable target, out TargetDestroyableInfo info,
            System.Predicate<ISkill> filter = null)
        {
            return nodeSkillable.GetBestBaseAttackOn(target, out info, out int minTotalDamage, out int maxTotalDamage, filter);
        }

        /// <summary>
        /// Searches every enabled, executable base-attack skill that passes the filter and runs a
        /// target search locked onto the target. It keeps the skill whose average damage to that
        /// target is highest. info receives the matching TargetDestroyableInfo. All outputs stay
        /// null or 0 when the node is dead or no skill can reach the target.
        /// </summary>
        public static ISkill GetBestBaseAttackOn(this INodeSkillable nodeSkillable, INodeDestroyable target, out TargetDestroyableInfo info, out int minTotalDamage, out int maxTotalDamage,
            System.Predicate<ISkill> filter = null)
        {
            ISkill bestSkill = null;
            TargetDestroyableInfo bestTargetInfo = null;
            // Starts below zero so a skill predicting 0 damage can still be chosen.
            float bestPredictedDamage = -1;

            minTotalDamage = 0;
            maxTotalDamage = 0;

            info = null;

            if (SearchAllConstraints.Dead(nodeSkillable))
                return null;

            foreach (var skill in nodeSkillable.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourTarget>())
            {
                if (!skill.GetBehaviourTask().IsAttackExecutable())
                    continue;

                if (filter != null && filter(skill) == false)
                    continue;

                if (!skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.BASE_ATTACK))
                    continue;

                // The search is restricted to this one target, faces its centre and has melee
                // aggro disabled, so it only tests whether the skill can reach this target.
                var targetDestroyableSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                targetDestroyableSearch.SetOnlyTarget(target);
                targetDestroyableSearch.SetLookAt(target.GetCenterPosition());
                targetDestroyableSearch.SetDisableAggroMelee();
                targetDestroyableSearch.SearchTarget();

                foreach (TargetDestroyableInfo targetInfo in targetDestroyableSearch.GetTargets())
                {
                    if (targetInfo.GetTarget() != target)
                        continue;

                    float predictedDamage = 0.0f;

                    int minDamage = 0;
                    int maxDamage = 0;

                    var damageTypeToDeal = DamageConstant.DAMAGE_TYPE.NONE;
                    ValueRangeInt damagesForType = null;

                    var realDamage = skill.GetDamageToDeal(target, out damageTypeToDeal, out damagesForType);

                    // Skills with no damage figures at all are not candidates.
                    if (damagesForType == null)
                        continue;

                    // realDamage is armor-adjusted and is null for an unscanned target; in that
                    // case the raw skill damage is used instead.
                    if(realDamage != null)
                    {
                        minDamage += realDamage.Min;
                        maxDamage += realDamage.Max;
                        predictedDamage += realDamage.GetAvg();
                    }
                    else
                    {
                        minDamage += damagesForType.Min;
                        maxDamage += damagesForType.Max;
                        predictedDamage += damagesForType.GetAvg();
                    }


                    // The strict comparison keeps the earlier skill on ties. Example: averages of
                    // 3, then 5, then 5 select the second skill.
                    if (predictedDamage > bestPredictedDamage)
                    {
                        // These totals are replaced by the damage of the better skill each time
                        // one is found.
                        minTotalDamage = minDamage;
                        maxTotalDamage = maxDamage;

                        bestPredictedDamage = predictedDamage;
                        bestSkill = skill;
                        bestTargetInfo = targetInfo;
                    }
                }
            }

            info = bestTargetInfo;

            return bestSkill;
        }

        /// <summary>
        /// Reads a skill's damage type and raw range and returns the target's armor-adjusted
        /// prediction. A SkillBehaviourCustomGetDamageToDeal behaviour takes precedence over the
        /// first value of the default target info. Returns null for a null target, for a skill
        /// without a target behaviour or info, or when the prediction is hidden; in the first cases
        /// damage stays at 0–0.
        /// </summary>
        private static ValueRangeInt GetDamageToDeal(this ISkill skill, INodeDestroyable target, out DamageConstant.DAMAGE_TYPE damageType, out ValueRangeInt damage)
        {
            damageType = DamageConstant.DAMAGE_TYPE.NONE;
            damage = new ValueRangeInt(0,0);

            if (target == null)
                return null;

            var customDamage = skill.Get<SkillBehaviourCustomGetDamageToDeal>();
            if(customDamage != null)
            {
                damageType = customDamage.GetDamageTypeToDeal();
                damage = customDamage.GetDamageToDeal();
                return target.GetPredictedDamages(damageType, damage);
            }

            var skillTarget               = skill.Get<SkillBehaviourTarget>();
            if (skillTarget == null)
                return null;

            var targetInfo = skillTarget.GetDefaultInfo();
            if (targetInfo == null)
                return null;

            // Only the first value entry decides the damage type and amount.
            var targetInfoValues = ((ITargetResearcher)targetInfo).GetValues().First();
            if (targetInfoValues == null)
                return null;

            damageType = targetInfoValues.GetDamageType();
            damage = targetInfoValues.GetValue();
            return target.GetPredictedDamages(damageType, damage);
        }

        /// <summary>
        /// Returns the first enabled, executable base attack in skill order without comparing
        /// damage, or null if the node is dead or has none.
        /// </summary>
        public static ISkill GetFirstSkillBaseAttack(this INodeSkillable nodeSkillable)
        {
            if (SearchAllConstraints.Dead(nodeSkillable))
                return null;

            foreach (var skill in nodeSkillable.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourTarget>())
            {
                if (!skill.GetBehaviourTask().IsAttackExecutable())
                    continue;

                if (!skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.BASE_ATTACK))
                    continue;

                return skill;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Keeps enabled skills whose equipment has a melee or ranged weapon tag and puts melee
        /// before ranged. OrderBy is stable, so skills of the same kind keep their order. The query
        /// is deferred and is re-evaluated on each enumeration.
        /// </summary>
        public static IEnumerable<ISkill> GetMainSkills(this ISkillable skillable)
        {

            var orderDetailBySlot = skillable.GetSkills().GetEnabledSkills()
                .Where(
                    (skill) =>
                    {
                        var equipment = skill.GetEquipment();

                        if (equipment == null)
                            return false;

                        var tag = equipment.GetBehaviourTag();

                        if (tag.Has(EquipmentBehaviourTag.TAG.WEAPON_MELEE) || tag.Has(EquipmentBehaviourTag.TAG.WEAPON_RANGE))
                        {
                            return true;
                        }

                        return false;
                    }
                )
                .OrderBy(
                    (skill) =>
                    {
                        var equipment = skill.GetEquipment();

                        if (equipment == null)
                            return 100;

                        var tag = equipment.GetBehaviourTag();

                        if (tag.Has(EquipmentBehaviourTag.TAG.WEAPON_MELEE))
                            return 0;
                        if (tag.Has(EquipmentBehaviourTag.TAG.WEAPON_RANGE))
                            return 1;

                        return 100;
                    }
                );

            return orderDetailBySlot;
        }

        /// <summary>
        /// HEALTH damage always ignores armor. Energetic and physical damage ignore it only while
        /// the node has a BuffIgnoreArmor buff. Every other damage type respects armor.
        /// </summary>
        public static bool IsIgnoringArmor(this INodeSkillable nodeSkillable, ISkill skill, DamageConstant.DAMAGE_TYPE damageType)
        {
            var buffable = nodeSkillable as INodeBuffable;

            if(buffable != null && buffable.GetBuffs().Has<BuffIgnoreArmor>())
            {
                if(damageType == DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC || damageType == DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL)
                    return true;
            }

            if (damageType == DamageConstant.DAMAGE_TYPE.HEALTH)
                return true;

            return false;
        }

        /// <summary>
        /// Adds up the armor reductions from the node's active BuffArmorBreaker buffs and from
        /// those the skill applies to its owner before attacking. Example: an active buff of 2
        /// physical plus a skill buff of 1 energy gives 2 and 1 and returns true; if both totals
        /// are 0, it returns false.
        /// </summary>
        public static bool GetBreakingArmor(this INodeSkillable nodeSkillable, ISkill skill, out int nbPhysArmor, out int nbEnerArmor)
        {
            nbPhysArmor = 0;
            nbEnerArmor = 0;

            var buffable = nodeSkillable as INodeBuffable;

            if (buffable != null)
            {
                var buffsArmorBreaker = buffable.GetBuffs().Gets<BuffArmorBreaker>();

                foreach (var buff in buffsArmorBreaker)
                {
                    nbPhysArmor += buff.physicalDecrease;
                    nbEnerArmor += buff.energyDecrease;
                }
            }

            var skillBuff = skill.Get<SkillBehaviourOwnerBuffableBeforeAttack>();
            if(skillBuff != null)
            {
                var buffs = skillBuff.GetBuffs();
                foreach(var buffItem in buffs)
                {
                    var buff = buffItem as BuffArmorBreaker;
                    if(buff != null)
                    {
                        nbPhysArmor += buff.physicalDecrease;
                        nbEnerArmor += buff.energyDecrease;
                    }
                }
            }

            if (nbEnerArmor == 0 && nbPhysArmor == 0)
                return false;

            return true;
        }
        #region States
        /// <summary>
        /// Reports whether the node is out of actions. Any usable enabled skill other than a move
        /// keeps the node active. Unless skipMove is set, a node that can still move stays active
        /// while its player has tactical points, or while its movement range left after used moves
        /// is more than 1.
        /// </summary>
        public static bool HasNoMoreAction(this INodeSkillable nodeSkillable, bool skipMove)
        {
            var enarmy = false;

            foreach (var skill in nodeSkillable.GetSkills().GetEnabledSkills())
            {
                if (skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.MOVE))
                    continue;

                if (SearchISkillConstraints.Usable(skill))
                {
                    enarmy = true;
                    break;
                }
            }

            if (enarmy)
                return false;

            if (!skipMove)
            {
                if (SearchINodeSkillableConstraints.CanDoMoveAction(nodeSkillable, false))
                {
                    if (nodeSkillable.GetNodePlayer().data.tacticalPoint > 0)
                        return false;

                    var move = nodeSkillable.GetSkills().GetSkillMove();

                    if (move != null)
                    {
                        // Example: a movement range of 3 with 1 move used gives 2, so the node can
                        // still act; a range of 2 with 1 used gives 1, which does not count.
                        var newItr = nodeSkillable.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1 - move.GetData().nbUse;

                        if (newItr > 1)
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Lazily yields enabled skills whose CanExecute(false) reports no error and that pass the
        /// Usable constraint; each new enumeration re-checks both.
        /// </summary>
        public static IEnumerable<ISkill> GetExecutableSkills(this INodeSkillable nodeSkillable)
        {
            foreach (var skill in nodeSkillable.GetSkills().GetEnabledSkills())
            {
                switch (skill.GetInfo().CanExecute(false))
                {
                    case Config.ActionErrorConfig.ERROR.NONE:
                        break;
                    default:
                        continue;
                }

                if (SearchISkillConstraints.Usable(skill))
                    yield return skill;
            }
        }
        #endregion
    }
}
