namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;

    /// <summary>
    /// Base for type-specific load tasks; a null item is skipped without running Setup.
    /// </summary>
    public abstract class TaskLoadData<T> : TaskItem<T>, ITaskLoadData
    {
        abstract protected IEnumerator Setup();

        protected TaskLoadData(T obj) : base(obj)
        {

        }

        override public IEnumerator Execute()
        {
            if (this.item == null)
                yield break;

            yield return this.Setup();
        }
    }
}
