/*
 * A dialog action that can also report whether it may execute.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskDialogActionCanExecute : ITaskDialogAction
    {
        bool CanExecute();
    }
}
