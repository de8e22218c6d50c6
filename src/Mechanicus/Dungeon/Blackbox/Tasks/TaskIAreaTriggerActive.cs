/*
 * Activates an area trigger that can still be triggered: it is deactivated first, then its grid
 * node is refreshed and the activation action is added, in that order.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerActive : TaskItem<IAreaTrigger>
    {
        public TaskIAreaTriggerActive(IAreaTrigger areaTrigger) : base(areaTrigger) { }

        public override IEnumerator Execute()
        {
            // A trigger that fails CanBeTriggered is left untouched.
            if (!SearchIAreaTriggerConstraints.CanBeTriggered(item)) { yield break; }
            yield return Execute(new TaskIAreaTriggerDeactive(item));
            AddAction(new ActionIAreaTriggerRefreshGridNode(item));
            AddAction(new ActionIAreaTriggerActive(item));
        }
    }
}
