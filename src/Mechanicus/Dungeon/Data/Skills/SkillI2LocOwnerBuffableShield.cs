/*
 * Shows the skill's BuffShield shieldAmount, raised by the strength of a
 * BuffEnhancedRefractorShield when another skill carries that buff. That skill is found by the
 * ENHANCE_REFRACTOR_SHIELD tag among the skills of the skill's skillable, and the buff must sit on
 * its SkillBehaviourOwnerBuffable. For example, a shieldAmount of 10 with a strength of 5 shows
 * "15". If any link in that chain is null, only the base amount is shown.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Buffs;

   public class SkillI2LocOwnerBuffableShield : SkillI2LocOwnerBuffable<BuffShield>
   {
      protected override void SetData([NotNull] BuffShield buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         int value = buff.shieldAmount;

         // Uses the skill that the base GetDynamicParam stored before it called SetData. Each step
         // of the chain is null-checked before the next one is used.
         if (this.skill != null && this.skill.GetSkillable() != null && this.skill.GetSkillable().GetSkills() != null)
         {
            var skill = this.skill.GetSkillable().GetSkills().Get(SkillBehaviourTag.TAG.ENHANCE_REFRACTOR_SHIELD);
            if (skill != null)
            {
               SkillBehaviourOwnerBuffable skillBehaviourOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable>();
               if (skillBehaviourOwnerBuffable != null)
               {
                  if (skillBehaviourOwnerBuffable.GetBuff<BuffEnhancedRefractorShield>() != null)
                  {
                     value += skillBehaviourOwnerBuffable.GetBuff<BuffEnhancedRefractorShield>().strength;
                  }
               }
            }
         }


         data.Value = value.ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
