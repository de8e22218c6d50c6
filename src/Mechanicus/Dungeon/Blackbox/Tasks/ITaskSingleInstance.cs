namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Marks a multiple sub-task of which only one instance of its exact class stays: BlackboxManager removes the others.
    /// </summary>
    public interface ITaskSingleInstance
    {
    }
}
