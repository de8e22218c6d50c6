namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A sub-task that runs beside the others of its sub-task type.
    /// </summary>
    public interface ITaskSubMultiple : ITaskSub
    {
    }
}
