/*
 * Restores a tactical point collectable by running the refresh task on it, once the base class has
 * confirmed the item is not null.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;

    public class TaskInjectDataINodeTacticalPointCollectable : TaskInjectData<INodeTacticalPointCollectable>
    {
        public TaskInjectDataINodeTacticalPointCollectable(INodeTacticalPointCollectable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            yield return this.Execute(new TaskINodeTacticalPointRefresh(this.item));
        }
    }
}
