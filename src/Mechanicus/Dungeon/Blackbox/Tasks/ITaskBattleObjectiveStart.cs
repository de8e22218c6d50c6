namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Runs when a battle objective starts.
    /// </summary>
    public interface ITaskBattleObjectiveStart : ITask
    {
    }
}
