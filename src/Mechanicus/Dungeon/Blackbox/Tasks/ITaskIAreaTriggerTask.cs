/*
 * An area-trigger task that also receives the area trigger itself.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskIAreaTriggerTask : ITaskIAreaTrigger
    {
        void SetAreaTriggerTask(IAreaTrigger areaTrigger);
    }
}
