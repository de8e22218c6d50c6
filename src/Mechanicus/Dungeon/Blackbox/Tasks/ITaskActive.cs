/*
 * A two-call contract to activate and deactivate an object.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskActive
    {
        void Activate();
        
        void Deactivate();
    }
}
