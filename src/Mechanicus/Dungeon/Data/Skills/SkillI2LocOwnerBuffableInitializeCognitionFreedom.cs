/*
 * Shows the AttributeWeaponCognitionCost modifier value of the skill's BuffWeaponCostFree.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Attributes;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeCognitionFreedom : SkillI2LocOwnerBuffableInitialize<BuffWeaponCostFree>
   {
      protected override void SetData([NotNull] BuffWeaponCostFree buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         // Starts at 0, so a buff without that modifier shows "0".
         float value = 0;

         // The loop does not stop at a match, so when several modifiers match, the last one sets
         // the value.
         foreach(var attribute in buff.GetModifiers())
         {
            if(attribute is AttributeWeaponCognitionCost)
            {
               value = attribute.GetValue();
            }
         }

         data.Value = value.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
