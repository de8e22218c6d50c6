/*
 * Fills a named localization parameter from attribute T, found on the skill's
 * SkillBehaviourOwnerAttributeModifier behaviour, as a string that is also copied to
 * valueUsedForPlural. A null skill, a missing behaviour or a missing attribute returns the
 * parameter with only its name set. In those cases valueUsedForPlural keeps the value the caller
 * passed in.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using Attributes;

   public abstract class SkillI2LocOwnerAttributeModifier<T> : SkillI2LocDynamicValue where T : Attribute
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

         SkillBehaviourOwnerAttributeModifier skillBehaviourOwnerAttributeModifier = skill.Get<SkillBehaviourOwnerAttributeModifier>();

         if (skillBehaviourOwnerAttributeModifier == null)
         {
            return dynamicParamValue;
         }

         T attribute = (T)skillBehaviourOwnerAttributeModifier.GetAttributes().Has<T>();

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
