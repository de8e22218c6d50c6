namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Runs when a battle objective is completed.
    /// </summary>
    public interface ITaskBattleObjectiveComplete : ITask
    {
    }
}
