/*
 * Fills a named localization parameter from buff T, which it gets from the skill's
 * SkillBehaviourOwnerBuffable behaviour. Subclasses implement SetData to choose which field of
 * that buff becomes the value. The base method does all the lookups and returns a name-only
 * parameter when the skill, the behaviour or the buff is missing, so SetData only ever receives a
 * non-null buff.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public abstract class SkillI2LocOwnerBuffable<T> : SkillI2LocDynamicValue where T : Buff
   {
      protected ISkill skill;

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
         // Stored before the lookups so that SetData overrides can reach the skill; the field
         // keeps the last non-null skill passed in.
         this.skill = skill;
         SkillBehaviourOwnerBuffable skillBehaviourOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable>();

         if (skillBehaviourOwnerBuffable == null)
         {
            return dynamicParamValue;
         }

         T buff = skillBehaviourOwnerBuffable.GetBuff<T>();

         if (buff == null)
         {
            return dynamicParamValue;
         }

         SetData(buff, ref dynamicParamValue, ref valueUsedForPlural);
         return dynamicParamValue;
      }

      protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);
   }
}
