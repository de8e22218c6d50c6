/*
 * An exploration task that reports an objective state through GetState.
 */
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskExploObjectiveCheckState : ITask
    {
        Objective.STATE GetState();
    }
}
