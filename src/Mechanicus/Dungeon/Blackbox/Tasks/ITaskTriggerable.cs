namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A task that a room or an objective holds and triggers at a given moment of a battle.
    /// </summary>
    public interface ITaskTriggerable : ITask
    {
    }
}
