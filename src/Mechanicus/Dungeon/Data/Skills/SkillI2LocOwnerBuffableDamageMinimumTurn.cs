/*
 * Shows the nbTurn field of the skill's BuffDamageMinimum as text, which is also handed back as
 * the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableDamageMinimumTurn : SkillI2LocOwnerBuffable<BuffDamageMinimum>
   {
      protected override void SetData([NotNull] BuffDamageMinimum buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.nbTurn.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
