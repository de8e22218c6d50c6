/*
 * Resets nodes when a battle finishes. Controllable units get cooldowns and turns reset, are set
 * not walkable and have their equipment reset. Hackers get their turn reset, tactical point
 * collectors and servoskulls run follow-up tasks, and turn-limited buffs are removed.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeBattleEnd : TaskNode, IExecuteINodeTacticalPointCollectable, IExecuteINodeControllable, IExecuteINodeHacker, IExecuteNodeServoskull, IExecuteINodeBuffable
    {
        public TaskNodeBattleEnd(Node node) : base(node)
        {

        }

        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            AddAction(new ActionINodeControllableSkillCooldownReset(node));
            AddAction(new ActionINodeWalkable(node, false));
            AddAction(new ActionINodeControllableTurnReset(node));

            // The equipment reset runs as a subtask after the three actions above have been added.
            yield return Execute(new TaskIEquipmentReset(node));
        }

        IEnumerator IExecute<INodeHacker>.Execute(INodeHacker node)
        {
           
                Debug.Log("Reset " +node.Get().gameObject.name);
                AddAction(new ActionINodeHackerTurnReset(node));
            
           
            yield break;
        }

        IEnumerator IExecute<INodeTacticalPointCollectable>.Execute(INodeTacticalPointCollectable node)
        {
            yield return Execute(new TaskINodeTacticalPointBattleEnd(node));
        }

        IEnumerator IExecute<NodeServoskull>.Execute(NodeServoskull node)
        {
            yield return Execute(new TaskNodeServoskullFollowSet(node, null, null));
        }

        IEnumerator IExecute<INodeBuffable>.Execute(INodeBuffable node)
        {
            foreach (var buff in node.GetBuffs().Gets())
            {
                // Buffs whose nbTurn is -1 survive the battle end, and every other buff is removed
                // with its own instance number. For example, a buff with nbTurn 2 is removed while
                // one with -1 stays.
                if(buff.nbTurn != -1)
                yield return Execute(new TaskINodeBuffableRemove(node, buff, buff.instanceNumber));
            }
            yield break;
        }
    }
}
