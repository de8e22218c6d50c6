/*
 * Base for tasks that push restored state onto one item. Execute returns at once when the item is
 * null, so callers can pass the result of an as cast; otherwise it waits on the subclass Setup.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;

    public abstract class TaskInjectData<T> : TaskItem<T>, ITaskInjectData
    {
        abstract protected IEnumerator Setup();

        protected TaskInjectData(T obj) : base(obj)
        {

        }

        override public IEnumerator Execute()
        {
            if (item == null)
                yield break;

            yield return this.Setup();
        }
    }
}
