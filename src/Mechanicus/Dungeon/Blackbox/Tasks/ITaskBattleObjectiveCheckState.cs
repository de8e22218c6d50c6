/*
 * A battle task that reports an objective state through GetState.
 */
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskBattleObjectiveCheckState : ITask
    {
        Objective.STATE GetState();
    }
}
