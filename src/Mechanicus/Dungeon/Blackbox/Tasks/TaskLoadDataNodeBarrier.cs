/*
 * Restores a barrier's interactive state on load. When SearchINodeInteractiveConstraints reports
 * it active, the enable task runs; otherwise the disable task runs. The load waits for whichever
 * task was chosen.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;

    public class TaskLoadDataNodeBarrier : TaskLoadData<NodeBarrier>
    {
        public TaskLoadDataNodeBarrier(NodeBarrier obj) : base(obj)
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
