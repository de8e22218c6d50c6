/*
 * Shows the cooldownReduction field of the skill's BuffEnhancedBrainCanister as text, which is
 * also handed back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeEnhancedBrainCanisterCooldown : SkillI2LocOwnerBuffableInitialize<BuffEnhancedBrainCanister>
   {
      protected override void SetData([NotNull] BuffEnhancedBrainCanister buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.cooldownReduction.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
