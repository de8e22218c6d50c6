/*
 * A task that builds another Task through GetTask, which is marked as never null, and can run a
 * given ITask; the generic form narrows GetTask's return type to T.
 */
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>Class to override GetTask to build task.</summary>
    public interface ITaskFactory : ITask
    {
        [NotNull] 
        Task GetTask();

        System.Collections.IEnumerator Execute(ITask task);
    }

    public interface ITaskFactory<T> : ITaskFactory where T : Task 
    {
        new T GetTask();
    }
}
