/*
 * Starts a turn for a node. Controllable units have skill cooldowns decremented and turns reset,
 * destroyable nodes run TaskBattleRevive, and hackers get their turn reset. TaskNode runs these in
 * the order controllable, destroyable, then hacker.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeBattleTurnBegin : TaskNode, IExecuteINodeControllable, IExecuteINodeDestroyable, IExecuteINodeHacker
    {
        public TaskNodeBattleTurnBegin(Node node) : base(node)
        {

        }

        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            // Cooldowns are decremented here by one step, not fully reset as at battle start or
            // end.
            AddAction(new ActionINodeControllableSkillCooldownDecrement(node));
            AddAction(new ActionINodeControllableTurnReset(node));
            yield break;
        }

        IEnumerator IExecute<INodeHacker>.Execute(INodeHacker node)
        {
            AddAction(new ActionINodeHackerTurnReset(node));
            yield break;
        }

        IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
        {
            yield return Execute(new TaskBattleRevive(node));
        }
    }
}
