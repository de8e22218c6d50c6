/*
 * Turn end task whose controllable and hacker handlers do nothing; TaskNode still looks up both
 * components, but no action or subtask is added.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeBattleTurnEnd : TaskNode, IExecuteINodeControllable, IExecuteINodeHacker
    {
        public TaskNodeBattleTurnEnd(Node node) : base(node)
        {

        }

        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            yield break;
        }

        IEnumerator IExecute<INodeHacker>.Execute(INodeHacker node)
        {
            yield break;
        }
    }
}
