/*
 * Localization parameters that show the effect of a buff an equipment gives its owner. The generic
 * base gets the equipment's EquipmentBehaviourOwnerBuffable, asks it for the buff of type T, and
 * hands the buff to the subclass. The subclass writes the buff's number as both the parameter
 * value and the plural value. If the equipment, the behaviour or the buff is missing, the
 * parameter comes back with only its name. Subclasses read either an attribute modifier of the
 * buff or a field on it.
 */
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Attributes;
using System.Linq;
using Mechanicus.Dungeon.Data.Buffs;
using JetBrains.Annotations;
using UnityEngine;
using ZenveVik.I2Localization;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Data.Skills
{
    public abstract class EquipmentI2LocOwnerBuffable<T> : EquipmentI2LocDynamicValue where T : Buff
    {
        /// <summary>
        /// Receives a non-null buff and writes the parameter value through the ref arguments.
        /// </summary>
        protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);

        public override I2LocParamValue GetDynamicParam(IEquipment equipment, ref string valueUsedForPlural)
        {
            var data = new I2LocParamValue()
            {
                Name = paramName.ToString()
            };

            if (equipment == null) return data;
            var bhvBuff = equipment.Get<EquipmentBehaviourOwnerBuffable>();
            if (bhvBuff == null) return data;
            var buff = bhvBuff.GetBuff<T>();
            if (buff == null) return data;

            SetData(buff, ref data, ref valueUsedForPlural);

            return data;
        }
    }

    public class EquipmentI2LocOwnerBuffableMovement : EquipmentI2LocOwnerBuffable<BuffMovement>
    {
        protected override void SetData(BuffMovement buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // FilterCast keeps the modifiers of the given attribute type, and First takes the
            // first of them. A buff without such a modifier makes First throw
            // InvalidOperationException, so the buff must carry at least one.
            var attribute = buff.GetModifiers().FilterCast<AttributeMovementRangeMax>().First();

            // The attribute value, read with a null argument, is cast to int before it becomes
            // text, so the text is a whole number.
            data.Value = ((int)attribute.GetValue(null)).ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableCritical : EquipmentI2LocOwnerBuffable<BuffCritical>
    {
        protected override void SetData(BuffCritical buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Same pattern as the movement parameter, taking the first AttributeCritical modifier.
            var attribute = buff.GetModifiers().FilterCast<AttributeCritical>().First();

            data.Value = ((int)attribute.GetValue(null)).ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableDodge : EquipmentI2LocOwnerBuffable<BuffDodge>
    {
        protected override void SetData(BuffDodge buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Same pattern, taking the first AttributeDodge modifier.
            var attribute = buff.GetModifiers().FilterCast<AttributeDodge>().First();

            data.Value = ((int)attribute.GetValue(null)).ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableInitiative : EquipmentI2LocOwnerBuffable<BuffInitiative>
    {
        protected override void SetData(BuffInitiative buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Same pattern, taking the first AttributeInitiative modifier.
            var attribute = buff.GetModifiers().FilterCast<AttributeInitiative>().First();

            data.Value = ((int)attribute.GetValue(null)).ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffablEnergyDamage : EquipmentI2LocOwnerBuffable<BuffEnergyDamage>
    {
        protected override void SetData(BuffEnergyDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Reads the buff's damageAdded field directly, so no modifier lookup can throw here.
            data.Value = buff.damageAdded.ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffablPhysicalDamage : EquipmentI2LocOwnerBuffable<BuffPhysicalDamage>
    {
        protected override void SetData(BuffPhysicalDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Same direct field read as the energy damage parameter.
            data.Value = buff.damageAdded.ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableUpdateHpMax : EquipmentI2LocOwnerBuffable<BuffUpdateHpMax>
    {
        protected override void SetData(BuffUpdateHpMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // Reads hp directly, like the damage parameters.
            data.Value = buff.hp.ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableUpdateArmorEnergicalMax : EquipmentI2LocOwnerBuffable<BuffUpdateArmorEnergicalMax>
    {
        protected override void SetData(BuffUpdateArmorEnergicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            data.Value = buff.armorEnergical.ToString();
            valueUsedForPlural = data.Value;
        }
    }

    public class EquipmentI2LocOwnerBuffableUpdateArmorPhysicalMax : EquipmentI2LocOwnerBuffable<BuffUpdateArmorPhysicalMax>
    {
        protected override void SetData(BuffUpdateArmorPhysicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
        {
            // The physical armor parameter reads the buff's armorMelee field.
            data.Value = buff.armorMelee.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
