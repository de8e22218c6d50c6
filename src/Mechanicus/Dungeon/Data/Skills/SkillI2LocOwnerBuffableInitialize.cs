/*
 * Fills a named localization parameter from buff T, which it gets from the skill's
 * SkillBehaviourOwnerBuffableInitialize behaviour. Subclasses choose in SetData which buff field
 * becomes the value. A null skill, a missing behaviour or a missing buff returns a name-only
 * parameter and leaves valueUsedForPlural unchanged, so SetData always gets a non-null buff.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public abstract class SkillI2LocOwnerBuffableInitialize<T> : SkillI2LocDynamicValue where T : Buff
   {
      public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
      {
         I2LocParamValue dynamicParamValue = new I2LocParamValue()
         {
            Name = this.paramName.ToString()
         };
         if (skill == null)
         {
            return dynamicParamValue;
         }

         SkillBehaviourOwnerBuffableInitialize skillBehaviourOwnerBuffableInitialize = skill.Get<SkillBehaviourOwnerBuffableInitialize>();

         if (skillBehaviourOwnerBuffableInitialize == null)
         {
            return dynamicParamValue;
         }

         T buff = skillBehaviourOwnerBuffableInitialize.GetBuff<T>();

         if (buff == null)
         {
            return dynamicParamValue;
         }

         // Only this path lets SetData set both the value and the plural string.
         SetData(buff, ref dynamicParamValue, ref valueUsedForPlural);
         return dynamicParamValue;
      }

      protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);
   }
}
