/*
 * Fills a named localization parameter from buff T, which it gets from the skill's
 * SkillBehaviourOwnerBuffableBeforeAttack behaviour. Subclasses pick the buff field that becomes
 * the value in SetData. When the skill, the behaviour or the buff is missing, the method returns a
 * name-only parameter, so SetData is reached only with a non-null buff.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public abstract class SkillI2LocOwnerBuffableBeforeAttack<T> : SkillI2LocDynamicValue where T : Buff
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

         SkillBehaviourOwnerBuffableBeforeAttack skillBehaviourOwnerBuffableBeforeAttack = skill.Get<SkillBehaviourOwnerBuffableBeforeAttack>();

         if (skillBehaviourOwnerBuffableBeforeAttack == null)
         {
            return dynamicParamValue;
         }

         T buff = skillBehaviourOwnerBuffableBeforeAttack.GetBuff<T>();

         if (buff == null)
         {
            return dynamicParamValue;
         }

         // SetData writes into the same parameter and plural string through ref, so whatever it
         // sets is what the caller receives.
         SetData(buff, ref dynamicParamValue, ref valueUsedForPlural);
         return dynamicParamValue;
      }

      protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);
   }
}
