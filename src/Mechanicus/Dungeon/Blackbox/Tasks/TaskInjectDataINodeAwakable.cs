/*
 * Brings a node's awake state in line with its data. When SearchINodeAwakableConstraints reports
 * the node awake, the activate task runs; otherwise the deactivate task runs, and this task waits
 * for whichever one was chosen.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;

    public class TaskInjectDataINodeAwakable : TaskInjectData<INodeAwakable>
    {
        public TaskInjectDataINodeAwakable(INodeAwakable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            if (SearchINodeAwakableConstraints.Awake(this.item))
                yield return this.Execute(new TaskINodeAwakableActivate(this.item));
            else
                yield return this.Execute(new TaskINodeAwakableDeactivate(this.item));
        }
    }
}
