/*
 * Shows the damageAdded field of the skill's BuffPhysicalDamage as text, which is also handed back
 * as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffablePhysicalDamage : SkillI2LocOwnerBuffable<BuffPhysicalDamage>
   {
      protected override void SetData([NotNull] BuffPhysicalDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.damageAdded.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
