namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Runs when a battle with this objective is loaded from a save.
    /// </summary>
    public interface ITaskBattleObjectiveLoad : ITask
    {
    }
}
