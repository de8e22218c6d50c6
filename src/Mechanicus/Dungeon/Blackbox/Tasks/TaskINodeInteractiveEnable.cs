/*
 * Enables a node. It always records the enable action, then runs the node's own enable task if the
 * node supplies one.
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
    public class TaskINodeInteractiveEnable : TaskItem<INodeInteractive>
    {
        public TaskINodeInteractiveEnable(INodeInteractive nodeInteractive) : base(nodeInteractive)
        { }

        public override IEnumerator Execute()
        {
            // Recorded before the null check, so the node is enabled even when it has no enable
            // task.
            AddAction(new ActionINodeInteractiveEnable(item));

            ITaskINodeInteractive task = item.GetTaskEnable();
            if (task == null)
            {
                yield break;
            }

            // Binds the node before running; TaskINodeInteractive subclasses read it through their
            // nodeInteractive field.
            task.SetINodeInteractive(item);
            yield return Execute(task);
        }
    }
}
