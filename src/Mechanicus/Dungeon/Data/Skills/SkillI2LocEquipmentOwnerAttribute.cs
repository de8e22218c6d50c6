/*
 * Fills a named localization parameter from attribute T, which it looks up on the
 * EquipmentBehaviourOwnerAttributeModifier of the skill's equipment. The lookup goes from the
 * skill to its equipment, then to that behaviour, then to the attribute. A null at any step
 * returns the parameter with only its name set and leaves valueUsedForPlural untouched. On success
 * the value text is also copied to valueUsedForPlural.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using Attributes;

   public abstract class SkillI2LocEquipmentOwnerAttribute<T> : SkillI2LocDynamicValue where T : Attribute
   {
      public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
      {
         I2LocParamValue dynamicParamValue = new I2LocParamValue()
         { 
            Name = this.paramName.ToString()
         };
         if(skill == null)
         {
            return dynamicParamValue;
         }

         var equipment = skill.GetEquipment();

         if(equipment == null)
         {
            return dynamicParamValue;
         }

         var equipmentBehaviourOwnerAttributeModifier = equipment.Get<Mechanicus.Dungeon.Data.Equipments.EquipmentBehaviourOwnerAttributeModifier>();

         if (equipmentBehaviourOwnerAttributeModifier == null)
         {
            return dynamicParamValue;
         }

         // A null result from Has<T> casts to null and is caught by the check below.
         T attribute = (T)equipmentBehaviourOwnerAttributeModifier.GetAttributes().Has<T>();

         if (attribute == null)
         {
            return dynamicParamValue;
         }

         dynamicParamValue.Value = attribute.GetValue().ToString();
         valueUsedForPlural = dynamicParamValue.Value;
         return dynamicParamValue;
      }
   }
}
