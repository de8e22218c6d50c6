/*
 * An activatable task that reports which SUBTASK_TYPE it belongs to.
 */
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskSub : ITask, ITaskActive
    {
        TaskConfig.SUBTASK_TYPE GetSubTaskType();
    }
}
