/*
 * Fills a localization parameter from one behaviour of an equipment. GetDynamicParam finds the T
 * behaviour, stores it in a field and asks the subclass's GetValue for the text, which also
 * becomes the plural value. With no equipment or no behaviour, the parameter keeps only its name.
 */
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using ZenveVik.I2Localization;

namespace Mechanicus.Dungeon.Data.Skills
{
    public abstract class EquipmentI2LocBehaviour<T> : EquipmentI2LocDynamicValue where T : class, IEquipmentBehaviour
    {
        protected T behaviour;

        protected abstract string GetValue();

        public override I2LocParamValue GetDynamicParam(IEquipment equipment, ref string valueUsedForPlural)
        {
            var data = new I2LocParamValue()
            {
                Name = paramName.ToString()
            };

            if (equipment == null) return data;
            behaviour = equipment.Get<T>();
            if (behaviour == null) return data;

            data.Value = GetValue();
            valueUsedForPlural = data.Value;
            return data;
        }
    }

    public class EquipmentI2LocBhvConsumableMax : EquipmentI2LocBehaviour<EquipmentBehaviourConsumable>
    {
        protected override string GetValue()
        {
            return behaviour.GetMaxCapacity().ToString();
        }
    }
}
