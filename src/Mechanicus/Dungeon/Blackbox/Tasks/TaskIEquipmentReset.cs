/*
 * Resets all equipment of a skillable node. For each piece it queues a reset action. For each
 * behaviour that is a machine spirit, it applies a spirit reset effect; if the equipment is also
 * skillable, the node's skills bound to that equipment go back to their base skill. Execute does
 * all its work before its single yield break, so callers only see the queued actions and applied
 * effects.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIEquipmentReset : TaskItem<INodeSkillable>
    {
        public TaskIEquipmentReset(INodeSkillable nodeSkillable) : base(nodeSkillable)
        {
        }

        public override System.Collections.IEnumerator Execute()
        {
            List<IEquipment> equipments = item.GetEquipments().Gets();
            // Equipment is walked from last to first, so the reset actions are queued in reverse
            // list order.
            for (int i = equipments.Count - 1; i >= 0; i--)
            {
                AddAction(new ActionIEquipmentReset(equipments[i]));
                
                foreach (IEquipmentBehaviour behaviour in equipments[i].GetBehaviours().Gets())
                {
                    Reset(equipments[i], behaviour);
                }
            }
            yield break;
        }

        private void Reset(IEquipment equipment, IEquipmentBehaviour behaviour)
        {
            // The as cast turns any behaviour that is not a machine spirit into null, and the
            // overload below then does nothing.
            Reset(equipment, behaviour as EquipmentBehaviourMachineSpirit);
        }

        private void Reset(IEquipment equipment, EquipmentBehaviourMachineSpirit machineSpirit)
        {
            if (machineSpirit == null)
            {
                return;
            }
            
            Apply(new GameEffectEquipmentBehaviourMachineSpiritReset(equipment, machineSpirit));
            
            var equipmentSkillable = equipment.Get<EquipmentBehaviourSkillable>();
            if (equipmentSkillable == null)
            {
                return;
            }
            foreach (ISkill skill in item.GetSkills().GetAllSkills())
            {
                // Only skills bound to this exact equipment instance are restored; comparing the
                // interface types with != checks reference equality.
                if (skill.GetEquipment() != equipment)
                {
                    continue;
                }
                SkillBehaviourMachineSpirit machineSpiritSkill = skill.Get<SkillBehaviourMachineSpirit>();
                // Skills bound to the equipment that lack the machine spirit behaviour keep their
                // current skill.
                if (machineSpiritSkill != null)
                {
                    skill.UpdateSkill(machineSpiritSkill.GetBaseSkill());
                }
            }
        }
    }
}
