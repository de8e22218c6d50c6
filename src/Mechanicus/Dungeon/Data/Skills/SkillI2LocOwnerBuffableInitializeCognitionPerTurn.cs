/*
 * Shows the pointPerTurn field of the skill's BuffCognitionPerTurn as text, which is also handed
 * back as the value used to choose a plural form.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeCognitionPerTurn : SkillI2LocOwnerBuffableInitialize<BuffCognitionPerTurn>
   {
      protected override void SetData([NotNull] BuffCognitionPerTurn buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.pointPerTurn.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
