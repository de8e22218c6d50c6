/*
 * Extension methods that read a skill's selection and use sound event references from its
 * SkillBehaviourSound, returning null when the skill has none. EquipmentSoundExtension relies on
 * GetSelectionSound for its equipment lookup.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public static class SkillSoundExtension
    {
        #region > Runtime

        public static string GetSelectionSound(this Skill skill)
        {
            SkillBehaviourSound skillSounds = skill.Get<SkillBehaviourSound>();
            if (skillSounds != null)
            {
                return skillSounds.GetSelectionEvent();
            }

            return null;
        }

        public static string GetUseSound(this Skill skill)
        {
            SkillBehaviourSound skillSounds = skill.Get<SkillBehaviourSound>();
            if (skillSounds != null)
            {
                return skillSounds.GetUseEvent();
            }

            return null;
        }

        #endregion
    }
}
