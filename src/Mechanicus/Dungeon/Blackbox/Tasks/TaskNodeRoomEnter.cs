/*
 * On room entry, area-trigger nodes run the trigger-activation task, the same one the state
 * refresh runs for triggers.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeRoomEnter : TaskNode, IExecuteIAreaTrigger
    {
        public TaskNodeRoomEnter(Node node) : base(node)
        {
        }
        
        IEnumerator IExecute<IAreaTrigger>.Execute(IAreaTrigger node)
        {
            yield return Execute(new TaskIAreaTriggerActive(node));
        }
    }
}
