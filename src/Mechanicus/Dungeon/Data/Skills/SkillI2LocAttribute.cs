/*
 * Fills a named localization parameter with the string form of the skill's own attribute T, and
 * copies that text to valueUsedForPlural.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using Attributes;

   public abstract class SkillI2LocAttribute<T> : SkillI2LocDynamicValue where T : Attribute
   {
      public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
      {
         I2LocParamValue dynamicParamValue = new I2LocParamValue()
         { 
            Name = this.paramName.ToString()
         };
         // A null skill or a missing attribute returns a parameter with only its name set and
         // leaves valueUsedForPlural as the caller passed it.
         if(skill == null)
         {
            return dynamicParamValue;
         }

         T attribute = (T)skill.GetAttributes().Has<T>();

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
