/*
 * Holds a skill's usage counters and cooldown as public fields, plus a reference to its skill that
 * is used to find the slot of the skill's equipment.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Data.Customizations;

   public class SkillData
   {
      private ISkill skill;

      public float nbUse;

      /// <summary> Specifies use per turn </summary>
      public int nbUseInTurn;
      /// <summary> Number of use in all battle </summary>
      public int nbUseTotal;
      public int nbCognitionPointSpent;

      public int cooldown;

      public bool hasOpportunityAttack;


      public void Initialize(ISkill skill) 
      {
         this.skill = skill;
      }

      public void Load(ISkill skill)
      {
         this.skill = skill;
      }

      /// <summary>
      /// Initialize or Load must set the skill first, because skill is dereferenced without a null
      /// check; a skill with no equipment gives SLOT.NONE.
      /// </summary>
      public SLOT GetEquipmentSlot()
      {
         if (skill.GetEquipment() == null)
         {
            return SLOT.NONE;
         }
         return skill.GetEquipment().GetInfo().Slot;
      }
   }
}
