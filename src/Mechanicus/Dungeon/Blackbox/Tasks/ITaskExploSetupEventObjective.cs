/*
 * A task given a map and a mission, whose Fail method returns a boolean result.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskExploSetupEventObjective : ITask
    {
        void SetMap(Map map);
        void SetMission(Mission mission);
        bool Fail();
    }
}
