/*
 * Shows the damageAdded field of the skill's BuffEnergyDamage as text, which is also handed back
 * as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableEnergyDamage : SkillI2LocOwnerBuffable<BuffEnergyDamage>
   {
      protected override void SetData([NotNull] BuffEnergyDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.damageAdded.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
