/*
 * Sets up a node's starting state, with one handler for each capability the node has: skills and
 * buffs, awakening, scarabs, destructibility and tactical points. Each handler queues actions or
 * steps and yields nested tasks one after another, so their order is fixed within a handler. The
 * skillable handler registers player buffs before checking whether the node can hold buffs itself.
 * The awakable handler compares the dungeon's current alarm level with the node's threshold.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeInit : TaskNode, IExecuteNodeSkillable, IExecuteINodeAwaken, IExecuteNodeScarabs, IExecuteINodeDestroyable, IExecuteINodeTacticalPointCollectable
    {
        public TaskNodeInit(Node node) : base(node)
        {
        }
        
        IEnumerator IExecute<INodeSkillable>.Execute(INodeSkillable node)
        {
            // The skill-owner init action is queued first, before any buff work that follows.
            AddAction(new ActionINodeSkillableInit(node));

            // Player-level buffs from owner-player equipment go to the node's player, not the
            // node, so even nodes that cannot hold buffs grant them.
            foreach (var bhv in node.GetEquipments().GetEquipmentsBehaviour<EquipmentBehaviourOwnerPlayerBuffable>())
            {
                foreach (var buff in bhv.buffs)
                {
                    yield return Execute(new TaskNodePlayerBuffAdd(node.GetNodePlayer(), buff));
                }
            }

            // Nodes that cannot hold buffs stop here and skip the buff-list step and both buff
            // sources below.
            if (!(node is INodeBuffable nodeBuffable))
                yield break;

            // The buff-list display step is appended before any buff is added. Equipment buffs are
            // then added ahead of skill buffs.
            AppendStep(new StepINodeBuffableBuffListShow(nodeBuffable));

            foreach (var bhv in node.GetEquipments().GetEquipmentsBehaviour<EquipmentBehaviourOwnerBuffable>())
            {
                foreach (var buff in bhv.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buff));
                }
            }

            foreach (var bhv in node.GetSkills().GetSkillsBehaviour<SkillBehaviourOwnerBuffableInitialize>())
            {
                foreach (var buff in bhv.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buff));
                }
            }
        }

        IEnumerator IExecute<INodeAwakable>.Execute(INodeAwakable node)
        {
            // Reaching the threshold counts as active: with alarm level 2, a node with awake level
            // 2 activates and one with awake level 3 deactivates.
            bool isActive = DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel() >= node.GetAwakeLevel();
            if (isActive)
            {
                yield return Execute(new TaskINodeAwakableActivate(node));
            }
            else
            {
                yield return Execute(new TaskINodeAwakableDeactivate(node));
            }
        }
        
        IEnumerator IExecute<NodeScarabs>.Execute(NodeScarabs node)
        {
            yield return Execute(new TaskNodeScarabInit(node));
        }

        IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
        {
            yield return Execute(new TaskINodeDestroyableInit(node));
            // A Necron-owned node that has not been scanned gets its health display hidden again
            // after init, before its life is updated.
            if (node.GetPlayer().Faction.type == Faction.TYPE.NECRON && !node.IsScanned())
            {
                AppendStep(new StepHUDINodeDestroyableHealthUnreveal(node));
            }
            
            yield return Execute(new TaskINodeDestroyableUpdateLife(node));
        }
        
        IEnumerator IExecute<INodeTacticalPointCollectable>.Execute(INodeTacticalPointCollectable node)
        {
            yield return Execute(new TaskINodeTacticalPointRefresh(node));
        }
    }
}
