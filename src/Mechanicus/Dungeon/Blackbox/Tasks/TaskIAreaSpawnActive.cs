/*
 * Activates a spawn area by first running its deactivation task, which yields nothing, and then
 * adding an action that refreshes its grid node.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaSpawnActive : TaskItem<IAreaSpawn>, ITaskInstant
    {
        public TaskIAreaSpawnActive(IAreaSpawn areaSpawn) : base(areaSpawn) { }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskIAreaSpawnDeactive(item));
            AddAction(new ActionIAreaSpawnRefreshGridNode(item));
        }
    }
}
