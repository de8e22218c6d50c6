/*
 * Generic base for dialog actions that trigger an effect, typed by their dialog action data. It
 * stores the data, the event node and the victory flag for subclasses, and its own Execute does
 * nothing.
 */
using System.Collections;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskEventActionTrigger<T> : Task, ITaskDialogActionTrigger where T : DungeonEventDialogAction
    {
        protected INodeDungeonEvent nodeEvent;

        protected T dialogAction;

        protected bool isVictoryAction;

        protected TaskEventActionTrigger (T dialogAction)
        {
            this.dialogAction = dialogAction;
        }

        public override IEnumerator Execute ()
        {
            yield break;
        }

        /// <summary>
        /// Public as well as an interface member, unlike SetIsVictoryAction, which is implemented
        /// explicitly and reachable only through ITaskDialogAction.
        /// </summary>
        public void SetINodeDungeonEvent (INodeDungeonEvent nodeEvent)
        {
            this.nodeEvent = nodeEvent;
        }

        void ITaskDialogAction.SetIsVictoryAction (bool isVictoryAction)
        {
            this.isVictoryAction = isVictoryAction;
        }
    }
}
