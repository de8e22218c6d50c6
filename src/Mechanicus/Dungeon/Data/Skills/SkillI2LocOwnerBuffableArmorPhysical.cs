/*
 * Shows the armorMelee field of the skill's BuffUpdateArmorPhysicalMax as text, which is also
 * handed back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableArmorPhysical : SkillI2LocOwnerBuffable<BuffUpdateArmorPhysicalMax>
   {
      protected override void SetData([NotNull] BuffUpdateArmorPhysicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.armorMelee.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
