namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A task that replays saved state onto one facet of an object.
    /// </summary>
    public interface ITaskInjectData : ITask
    {
    }
}
