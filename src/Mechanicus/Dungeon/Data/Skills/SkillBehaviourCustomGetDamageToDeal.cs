/*
 * Reads the damage a skill will deal from its target behaviour. Both getters fetch the
 * SkillBehaviourTarget, take the target info at indexTargetInfo and report the first value's range
 * or damage type.
 */
using System.Linq;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCustomGetDamageToDeal : SkillBehaviour, ISkillBehaviourCustom
    {
        [SerializeField]
        private int indexTargetInfo;

        protected override void Initialize()
        {
        }

        /// <summary>
        /// Returns null when the skill has no target behaviour or no info at the index. It expects
        /// at least one value, since First throws on an empty sequence.
        /// </summary>
        [CanBeNull]
        public ValueRangeInt GetDamageToDeal()
        {
            var skillTarget = skill.Get<SkillBehaviourTarget>();
            if (skillTarget == null)
            {
                return null;
            }

            ITargetResearcher targetInfo = skillTarget.GetInfo(indexTargetInfo);
            if (targetInfo == null)
            {
                return null;
            }

            return targetInfo.GetValues().First().GetValue();
        }

        /// <summary>
        /// Same lookup as GetDamageToDeal, but falls back to DAMAGE_TYPE.NONE instead of null.
        /// </summary>
        public DamageConstant.DAMAGE_TYPE GetDamageTypeToDeal()
        {
            var skillTarget = skill.Get<SkillBehaviourTarget>();
            if (skillTarget == null)
            {
                return DamageConstant.DAMAGE_TYPE.NONE;
            }

            ITargetResearcher targetInfo = skillTarget.GetInfo(indexTargetInfo);
            if (targetInfo == null)
            {
                return DamageConstant.DAMAGE_TYPE.NONE;
            }

            return targetInfo.GetValues().First().GetDamageType();
        }
    }
}
