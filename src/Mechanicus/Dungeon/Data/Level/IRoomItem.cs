/*
 * The room item lifecycle: a hook before activation, then Activate and Deactivate.
 */
namespace Mechanicus.Dungeon.Data.Level
{
    public interface IRoomItem
    {
        void BeforeActivate();
        void Activate();
        void Deactivate();
    }
}
