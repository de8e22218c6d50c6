namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The task that a dungeon event dialog action triggers.
    /// </summary>
    public interface ITaskDialogActionTrigger : ITaskDialogAction
    {
    }
}
