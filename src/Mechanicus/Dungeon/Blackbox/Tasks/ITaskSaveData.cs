/*
 * A contract that exposes one Save call, with no arguments and no result.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskSaveData
    {
        void Save();
    }
}
