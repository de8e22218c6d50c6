/*
 * Runs end-of-turn processing for a node's equipment. The owner's end-turn behaviours run first,
 * each through its own task bound to its equipment. Only after that is every equipment's per-turn
 * use count reset, so the reset comes after all of those tasks.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIEquipmentEndTurn : Task
    {
        private readonly INodeSkillable nodeSkillable;

        public TaskIEquipmentEndTurn(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
        }

        public override IEnumerator Execute()
        {
            yield return Mechadendrite(nodeSkillable as INodeControllable);
            yield return Owner(nodeSkillable);
            
            List<IEquipment> equipments = nodeSkillable.GetEquipments().Gets();
            // Equipment is walked from last to first, as in Owner.
            for (int i = equipments.Count - 1; i >= 0; i--)
            {
                AddAction(new ActionIEquipmentResetNbUseInTurn(equipments[i]));
            }
        }
        
        private IEnumerator Owner(INodeSkillable nodeSkillable)
        {
            List<IEquipment> equipments = nodeSkillable.GetEquipments().Gets();
            for (int i = equipments.Count - 1; i >= 0; i--)
            {
                IEquipment equipment = equipments[i];
                
                List<IEquipmentBehaviourTriggerEndTurnOwner> behaviours = equipment.GetBehaviours().Gets<IEquipmentBehaviourTriggerEndTurnOwner>();
                // Within each piece of equipment the behaviours are walked from last to first, as
                // is the equipment itself, and their tasks run in that order.
                for (int j = behaviours.Count - 1; j >= 0; j--)
                {
                    // The behaviour supplies the task, which is bound to this equipment and
                    // behaviour before it runs.
                    ITaskIEquipmentBehaviour task = behaviours[j].GetTask();
                    task.SetEquipmentBehaviour(equipment,behaviours[j]);
                    yield return Execute(task);
                }
            }
        }

        private IEnumerator Mechadendrite(INodeControllable item) { yield break; }
    }
}
