namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Marks a task that BlackboxManager runs at once, without stopping the current task or the sub-tasks.
    /// </summary>
    public interface ITaskInstant : ITask
    {
    }
}
