/*
 * Shows the energyDecrease field of the BuffArmorBreaker held by the skill's
 * SkillBehaviourOwnerBuffableInitialize, which is also handed back as the value used for plural
 * choice.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeArmorBreakerEnergy : SkillI2LocOwnerBuffableInitialize<BuffArmorBreaker>
   {
      protected override void SetData([NotNull] BuffArmorBreaker buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         data.Value = buff.energyDecrease.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
