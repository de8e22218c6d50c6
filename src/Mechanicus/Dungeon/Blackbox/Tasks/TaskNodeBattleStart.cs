/*
 * Prepares nodes for a battle. Controllable units are set not walkable, get skill cooldowns and
 * turns reset, then run an equipment reset, and hackers get their turn reset.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeBattleStart : TaskNode, IExecuteINodeControllable, IExecuteINodeHacker
    {
        public TaskNodeBattleStart(Node node) : base(node)
        {

        }

        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            // These are the same steps as the battle end handler, but here the walkable action is
            // added before the cooldown reset.
            AddAction(new ActionINodeWalkable(node, false));
            AddAction(new ActionINodeControllableSkillCooldownReset(node));
            AddAction(new ActionINodeControllableTurnReset(node));

            yield return Execute(new TaskIEquipmentReset(node));
        }

        IEnumerator IExecute<INodeHacker>.Execute(INodeHacker node)
        {
            AddAction(new ActionINodeHackerTurnReset(node));
            yield break;
        }
    }
}
