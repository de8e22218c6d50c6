/*
 * This is the deactivation task for a spawn area; its Execute ends at once and adds no steps or
 * actions.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaSpawnDeactive : TaskItem<IAreaSpawn>, ITaskInstant
    {
        public TaskIAreaSpawnDeactive(IAreaSpawn areaSpawn) : base(areaSpawn) { }
        
        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
