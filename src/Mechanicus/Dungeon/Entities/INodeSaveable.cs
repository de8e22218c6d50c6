/*
 * A saveable node gives its entity and the tasks that save, inject and load its data. A second
 * load task, GetLoadTaskPostAScan, sits beside the regular one.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeSaveable : ISaveable
    {
        // =============== METHODS ================

        IEntity GetEntity();

        ITaskSaveData GetSaveTask();

        ITaskInjectData GetInjectTask();

        ITaskLoadData GetLoadTask();

        ITaskLoadData GetLoadTaskPostAScan();
    }
}
