/*
 * Shows the cooldownReduction field of the skill's BuffEnhancedRepair as text, which is also
 * handed back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeEnhancedRepairCooldown : SkillI2LocOwnerBuffableInitialize<BuffEnhancedRepair>
   {
      protected override void SetData([NotNull] BuffEnhancedRepair buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.cooldownReduction.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
