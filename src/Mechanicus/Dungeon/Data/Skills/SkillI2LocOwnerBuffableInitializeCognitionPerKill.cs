/*
 * Shows the cpPerKill field of the skill's BuffCognitionPerKill as text, which is also handed back
 * as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeCognitionPerKill : SkillI2LocOwnerBuffableInitialize<BuffCognitionPerKill>
   {
      protected override void SetData([NotNull] BuffCognitionPerKill buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.cpPerKill.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
