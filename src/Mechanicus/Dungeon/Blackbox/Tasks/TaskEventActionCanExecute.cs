/*
 * Base for dialog actions that only answer whether they can run. Execute does nothing, the event
 * node is stored for subclasses, the victory flag is ignored, and the interface CanExecute
 * forwards to the abstract CanExecute that each subclass implements.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskEventActionCanExecute : Task, ITaskDialogActionCanExecute
    {
        protected INodeDungeonEvent nodeEvent;

        protected TaskEventActionCanExecute ()
        {
        }

        public override System.Collections.IEnumerator Execute ()
        {
            yield break;
        }

        void ITaskDialogAction.SetINodeDungeonEvent (INodeDungeonEvent nodeEvent)
        {
            this.nodeEvent = nodeEvent;
        }

        void ITaskDialogAction.SetIsVictoryAction (bool isVictoryAction)
        {
        }

        bool ITaskDialogActionCanExecute.CanExecute ()
        {
            return CanExecute();
        }

        protected abstract bool CanExecute ();
    }
}
