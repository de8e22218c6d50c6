namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A sub-task of which only one runs per sub-task type: BlackboxManager stops the others of its type.
    /// </summary>
    public interface ITaskSubSingle : ITaskSub
    {
    }
}
