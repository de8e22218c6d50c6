/*
 * Strips the machine spirit behaviour and its data from every piece of equipment the buffed
 * techpriest carries.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;

public class TaskBuffNoMachineSpiritAdd<T> : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<T> where T : Buff
{
    public TaskBuffNoMachineSpiritAdd() : base()
    { 
    }
    
    public override IEnumerator Execute()
    {
        // The node must be a NodeTechpriest; otherwise the as-cast gives null and node.data
        // throws.
        var node = nodeBuffable as NodeTechpriest;

        foreach(IEquipment equipment in node.data.equipments.Gets())
        {
            EquipmentBehaviourMachineSpirit equipmentBehaviourMachineSpirit = equipment.Get<EquipmentBehaviourMachineSpirit>();
            // Behaviour and data are removed together, and only from equipment that has the
            // behaviour. Items without it are left unchanged.
            if (equipmentBehaviourMachineSpirit != null)
            {
                equipment.RemoveBehaviour<EquipmentBehaviourMachineSpirit>();
                equipment.RemoveBehaviourData<EquipmentBehaviourMachineSpiritData>();
            }
        }
        yield break;
    }
}
