/*
 * Shows the strength field of the skill's BuffEnhancedRefractorShield as text, which is also
 * handed back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeEnhancedRefractorShieldStrength : SkillI2LocOwnerBuffableInitialize<BuffEnhancedRefractorShield>
   {
      protected override void SetData([NotNull] BuffEnhancedRefractorShield buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.strength.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
