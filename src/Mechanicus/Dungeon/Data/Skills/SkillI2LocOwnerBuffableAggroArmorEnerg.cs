/*
 * Shows the armorEnergic field of the skill's BuffAggro as text, which is also handed back as the
 * value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;
   public class SkillI2LocOwnerBuffableAggroArmorEnerg : SkillI2LocOwnerBuffable<BuffAggro>
   {
      protected override void SetData([NotNull] BuffAggro buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.armorEnergic.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
