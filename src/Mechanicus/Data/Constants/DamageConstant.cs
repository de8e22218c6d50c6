/*
 * Damage type, hit result and hit behaviour enums, with helpers that give a damage type's display
 * color and test for its health variants.
 */
using UnityEngine;

namespace Mechanicus.Data.Constants
{
    public static class DamageConstant
    {
        /// <summary>
        /// Explicit values are spaced by 5, so stored or cast integers must use these numbers, not
        /// member positions.
        /// </summary>
        public enum DAMAGE_TYPE
        {
            PHYSICAL = 0,
            ENERGETIC = 5,
            RANDOM_ARMOR = 10,
            ALL_ARMOR = 15,
            ALL = 20,
            HEALTH_PHYSICAL = 25,
            HEALTH_ENERGETIC = 30,
            HEALTH_RANDOM = 35,
            HEALTH = 40,
            NONE = 45
        }

        public enum HIT_TYPE
        {
            NOT_DEFINED,
            HIT,
            HIT_CRITICAL,
            DODGE,
            MISS,
        }
        
        public enum HIT_BEHAVIOURS
        {
            IGNORE_DODGE,
            NO_CRITICAL
        }

        /// <summary>
        /// Only the three HEALTH types have colors; every other type, including PHYSICAL and
        /// ENERGETIC, comes back white.
        /// </summary>
        public static Color GetColor(DAMAGE_TYPE damageType)
        {
            switch (damageType)
            {
                case DAMAGE_TYPE.HEALTH:
                    return ColorConstant.health;
                case DAMAGE_TYPE.HEALTH_PHYSICAL:
                    return ColorConstant.armorPhysical;
                case DAMAGE_TYPE.HEALTH_ENERGETIC:
                    return ColorConstant.armorEnergetic;
                default:
                    return Color.white;
            }
        }

        /// <summary>
        /// Extension method in which only HEALTH_ENERGETIC counts, so ENERGETIC.IsEnergetic() is
        /// false; IsPhysical applies the same rule to HEALTH_PHYSICAL.
        /// </summary>
        public static bool IsEnergetic(this DAMAGE_TYPE type)
        {
            return type == DAMAGE_TYPE.HEALTH_ENERGETIC;
        }

        public static bool IsPhysical(this DAMAGE_TYPE type)
        {
            return type == DAMAGE_TYPE.HEALTH_PHYSICAL;
        }
    }
}
