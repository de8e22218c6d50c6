/*
 * Reads target and damage data out of a skill's behaviours. GetTargetValue walks from the target
 * behaviour to the info at an index and returns that info's first value, and the two public
 * wrappers fix the index at 0 or 1. GetDamageType builds on the first value for attack skills,
 * while UseAggroMeleeRule only inspects the behaviour type flags.
 */
using System.Linq;
using JetBrains.Annotations;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Data.Skills
{
    public static class ISkillExtensions
    {
        [CanBeNull]
        public static SkillBehaviourTargetInfoValue GetFirstTargetValue(this ISkill skill)
        {
            return GetTargetValue(skill, 0);
        }

        [CanBeNull]
        public static SkillBehaviourTargetInfoValue GetSecondTargetValue(this ISkill skill)
        {
            return GetTargetValue(skill, 1);
        }

        [CanBeNull]
        private static SkillBehaviourTargetInfoValue GetTargetValue(this ISkill skill, int index)
        {
            // Every missing link gives null instead of throwing: no target behaviour, no info at
            // the index, or no or empty values. Callers of both wrappers must handle null.
            SkillBehaviourTarget skillBehaviourTarget = skill.Get<SkillBehaviourTarget>();
            if (skillBehaviourTarget == null) return null;
            
            var defaultInfo = skillBehaviourTarget.GetInfo(index);
            if (defaultInfo == null) return null;
            
            // The info must implement ITargetResearcher, or this cast throws InvalidCastException.
            var values = ((Helpers.ITargetResearcher)defaultInfo).GetValues();
            
            if (values == null || !values.Any()) return null;

            return values.First();
        }

        public static DamageConstant.DAMAGE_TYPE GetDamageType(this ISkill skill)
        {
            // Skills that are not attacks, and attacks without a first target value, keep NONE.
            DamageConstant.DAMAGE_TYPE damageType = DamageConstant.DAMAGE_TYPE.NONE;
            var skillBehaviourType = skill.GetBehaviourType();
            if (skillBehaviourType.Is(SkillBehaviourType.TYPE.ATTACK_MELEE) ||
                skillBehaviourType.Is(SkillBehaviourType.TYPE.ATTACK_RANGE))
            {
                var skillBehaviourInfoValue = skill.GetFirstTargetValue();
                if (skillBehaviourInfoValue != null)
                {
                    damageType = skillBehaviourInfoValue.GetDamageType();
                }
            }

            return damageType;
        }

        public static bool UseAggroMeleeRule(this ISkill skill)
        {
            // True only for ranged attacks that are not also flagged IGNORE_MELEE_RULE; melee
            // attacks return false here.
            if (!skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ATTACK_RANGE)
                || skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.IGNORE_MELEE_RULE))
            {
                return false;
            }

            return true;
        }
    }
}
