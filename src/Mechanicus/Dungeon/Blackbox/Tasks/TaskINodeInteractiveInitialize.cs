/*
 * Runs a node's initialization by delegating to the task it returns from GetTaskInitialize. A node
 * with none does nothing, and unlike enable or disable no action is recorded.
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

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveInitialize : TaskItem<INodeInteractive>
    {
        public TaskINodeInteractiveInitialize(INodeInteractive nodeInteractive) : base(nodeInteractive)
        { }

        public override IEnumerator Execute()
        {
            ITaskINodeInteractive task = item.GetTaskInitialize();
            if (task == null)
            {
                yield break;
            }

            // Binds the node so the returned task acts on this node.
            task.SetINodeInteractive(item);
            yield return Execute(task);
        }
    }
}
