/*
 * Disables a node. It always records the disable action, then runs the node's own disable task if
 * the node supplies one.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveDisable : TaskItem<INodeInteractive>
    {
        public TaskINodeInteractiveDisable(INodeInteractive nodeInteractive) : base(nodeInteractive)
        { }

        public override IEnumerator Execute()
        {
            // Recorded before the null check, so the node is disabled even when it has no disable
            // task.
            AddAction(new ActionINodeInteractiveDisable(item));

            ITaskINodeInteractive task = item.GetTaskDisable();
            if (task == null)
            {
                yield break;
            }

            // Binds the node to the task before running it, so the task's nodeInteractive field
            // refers to this node.
            task.SetINodeInteractive(item);
            yield return Execute(task);
        }
    }
}
