/*
 * An activatable object that also exposes an Update step.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskUpdatable : ITaskActive
    {
        void Update();
    }
}
