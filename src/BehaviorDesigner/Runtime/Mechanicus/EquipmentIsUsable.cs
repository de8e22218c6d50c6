/*
 * Succeeds unless the skill picked by skillTag has equipment with breakable data marked broken. A
 * skill with no equipment, or equipment without breakable data, counts as usable. The skill is
 * resolved once in OnStart and read on every update.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Skills/Equipment")]
    public class EquipmentIsUsable : ConditionalINodeSkillable
    {
        public SkillBehaviourTag.TAG skillTag;
        private ISkill skill;
        
        public override void OnStart()
        {
            base.OnStart();
            skill = nodeSkillable.GetSkills().Get(skillTag);
        }

        public override TaskStatus OnUpdate()
        {
            IEquipment equipment = skill.GetEquipment();
            if (equipment == null)
                return TaskStatus.Success;
            EquipmentBehaviourBreakableData equipmentBreakable = skill.GetEquipment().GetData<EquipmentBehaviourBreakableData>();
            if (equipmentBreakable == null)
                return TaskStatus.Success;
            // Only this flag makes the condition fail.
            if(equipmentBreakable.isBroken)
                return TaskStatus.Failure;
            return TaskStatus.Success;
        }
    }
}
