/*
 * A single check that reports whether execution is allowed.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskRestricted
    {
        bool CanExecute();
    }
}
