/*
 * Deactivates an area trigger by adding one ActionIAreaTriggerDeactive; no steps are appended and
 * nothing is waited for.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerDeactive : TaskItem<IAreaTrigger>
    {
        public TaskIAreaTriggerDeactive(IAreaTrigger areaTrigger) : base(areaTrigger) { }

        public override IEnumerator Execute()
        {
            AddAction(new ActionIAreaTriggerDeactive(item));
            yield break;
        }
    }
}
