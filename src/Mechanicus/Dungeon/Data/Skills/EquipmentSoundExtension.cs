/*
 * Resolves an equipment's selection sound through its skillable behaviour's main skill. It returns
 * null when the equipment has no skillable behaviour, when there is no main skill, or when that
 * skill has no sound behaviour.
 */
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public static class EquipmentSoundExtension
    {
        #region > Runtime

        public static string GetSelectionSound(this Equipment equipment)
        {
            EquipmentBehaviourSkillable skillable = equipment.Get<EquipmentBehaviourSkillable>();
            if (skillable != null)
            {
                Skill skill = skillable.GetMainSkill();
                if (skill != null)
                {
                    return skill.GetSelectionSound();
                }
            }

            return null;
        }

        #endregion
    }
}
