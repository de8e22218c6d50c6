namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A task that loads saved data back onto one object after a battle is loaded.
    /// </summary>
    public interface ITaskLoadData : ITask
    {
    }
}
