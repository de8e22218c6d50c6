namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A room's own despawn task, run when the battle is launched.
    /// </summary>
    public interface ITaskBattleCustomDespawn : ITask
    {
    }
}
