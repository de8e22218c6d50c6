/*
 * Abstract base for objects that compute one named localization parameter for a skill. Subclasses
 * supply the value, and this class keeps the Unity-serialized parameter name.
 */
using System;
using ZenveVik.I2Localization;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	[Serializable]
	public abstract class SkillI2LocDynamicValue
	{
		[SerializeField] protected PARAM_NAME paramName;

        public abstract I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural);

        public enum PARAM_NAME
        {
            /// <summary>
            /// Unity stores enum fields as integers, so inserting or reordering members changes
            /// which name existing saved assets select.
            /// </summary>
            HEAL, DURABILITY, OVERLOAD, DAMAGE, MARK_DAMAGE, AMMO, PUSHBACK, TURN, RANGE, DMG, ARMOR_PHYS, ARMOR_ENER,
            COGNITION, DEFENSIVE_MATRIX_DODGE, COOLDOWN, AUGMENT, MOVE, XP, CRITICAL, CANTICLES
        }

        public SkillI2LocDynamicValue SetParamName(PARAM_NAME paramName) {
            this.paramName = paramName;
            return this;
        }
	}
}
