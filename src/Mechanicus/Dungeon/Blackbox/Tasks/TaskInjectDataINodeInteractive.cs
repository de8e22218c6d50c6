/*
 * Sets a node's interactive state from the constraint check. IsActive picks between the enable
 * task and the disable task, and this task waits for the chosen one, so exactly one of them runs
 * per call.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Config;

    public class TaskInjectDataINodeInteractive : TaskInjectData<INodeInteractive>
    {
        public TaskInjectDataINodeInteractive(INodeInteractive obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            if (SearchINodeInteractiveConstraints.IsActive(this.item))
                yield return this.Execute(new TaskINodeInteractiveEnable(this.item));
            else
                yield return this.Execute(new TaskINodeInteractiveDisable(this.item));
        }
    }
}
