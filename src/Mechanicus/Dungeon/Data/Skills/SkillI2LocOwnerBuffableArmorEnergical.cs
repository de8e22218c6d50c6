/*
 * Shows the armorEnergical field of the skill's BuffUpdateArmorEnergicalMax as text, which is also
 * handed back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableArmorEnergical : SkillI2LocOwnerBuffable<BuffUpdateArmorEnergicalMax>
   {
      protected override void SetData([NotNull] BuffUpdateArmorEnergicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.armorEnergical.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
