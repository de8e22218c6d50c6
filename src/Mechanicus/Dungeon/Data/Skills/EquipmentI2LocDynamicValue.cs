/*
 * Serializable base for localization parameters computed from an equipment. In subclasses, the
 * enum value chosen in paramName, turned into its name such as "CRITICAL", becomes the parameter
 * name. SetParamName returns the same object, so it can be chained after construction.
 */
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using ZenveVik.I2Localization;

namespace Mechanicus.Dungeon.Data.Skills
{
    [System.Serializable]
    public abstract class EquipmentI2LocDynamicValue
    {
        public enum PARAM_NAME
        {
            CONSUMABLE_QTMAX,
            OVERLOAD_CAPACITY,
            RELOAD_CAPACITY,
            CRITICAL,
            DODGE,
            INITIATIVE,
            MOVEMENT,
            ENERGY_DAMAGE,
            HEAL,
            ENERGY_ARMOR,
            PHYSICAL_ARMOR,
            PHYSICAL_DAMAGE
        }
      
        [SerializeField]
        protected PARAM_NAME paramName;

        public abstract I2LocParamValue GetDynamicParam(IEquipment equipment, ref string valueUsedForPlural);

        public EquipmentI2LocDynamicValue SetParamName(PARAM_NAME paramName)
        {
            this.paramName = paramName;
            return this;     
        }

    }
}
