/*
 * Dialog-action condition that always allows execution.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionCanExecuteTrue : TaskEventActionCanExecute
    {
        public TaskEventActionCanExecuteTrue ()
        {
        }

        protected override bool CanExecute ()
        {
            return true;
        }
    }
}
