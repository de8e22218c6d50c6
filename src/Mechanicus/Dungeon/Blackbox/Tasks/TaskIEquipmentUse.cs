/*
 * Queues the actions for one use of an equipment by a skill. First comes a generic use action
 * carrying the use count. Then, in a fixed order, one action is queued for each machine spirit,
 * consumable or breakable behaviour the equipment has. Each behaviour step is a virtual coroutine
 * that receives the behaviour or null, so a subclass can replace one step and leave the others. A
 * null equipment queues nothing.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIEquipmentUse : TaskItem<IEquipment>
    {
        private ISkill skill;
        private readonly int nbUse;
        public TaskIEquipmentUse(IEquipment equipment, ISkill skill, int nbUse) : base(equipment)
        {
            this.skill = skill;
            this.nbUse = nbUse;
        }

        public override System.Collections.IEnumerator Execute()
        {
            if (item == null)
            {
                yield break;
            }
            
            AddAction(new ActionIEquipmentUse(item, nbUse));
            // The steps run in this order, so their actions are queued machine spirit, then
            // consumable, then breakable.
            yield return MachineSpirit(item.Get<EquipmentBehaviourMachineSpirit>());
            yield return Consumable(item.Get<EquipmentBehaviourConsumable>());
            yield return Breakable(item.Get<EquipmentBehaviourBreakable>());
        }
        
        protected virtual System.Collections.IEnumerator MachineSpirit(EquipmentBehaviourMachineSpirit machineSpirit)
        {
            if (machineSpirit != null)
            {
                AddAction(new ActionEquipmentBehaviourMachineSpiritUse(item, machineSpirit, skill));
            }
            yield break;
        }

        protected virtual System.Collections.IEnumerator Consumable(EquipmentBehaviourConsumable consumable)
        {
            if (consumable != null)
            {
                // The consumed amount is the skill's consumable attribute value truncated to int;
                // skill is dereferenced here, so it must not be null when the equipment is
                // consumable.
                AddAction(new ActionEquipmentBehaviourConsumableUse(item, consumable, (int) skill.GetAttributes().GetValue<AttributeConsumableUseItem>(null)));
            }
            yield break;
        }

        protected virtual System.Collections.IEnumerator Breakable(EquipmentBehaviourBreakable breakable)
        {
            if (breakable != null)
            {
                AttributeBreakableBreak attributeBreak = skill.GetAttributes().Has<AttributeBreakableBreak>();
                AttributeBreakableRepair attributeRepair = skill.GetAttributes().Has<AttributeBreakableRepair>();
                // A break action is queued only when the skill carries a break or repair
                // attribute; if it carries both, breaking wins because isBreaking tests only the
                // break attribute.
                if (attributeBreak != null || attributeRepair != null)
                {
                    bool isBreaking = attributeBreak != null;
                    AddAction(new ActionEquipmentBehaviourBreakableBreak(item, breakable, isBreaking));
                }
            }
            yield break;
        }
    }
}
