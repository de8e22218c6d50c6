/*
 * Lets a searcher ask an object for the group it belongs to, typed as any reference type T.
 */
namespace Mechanicus.Dungeon.Helpers
{
    public interface IGroupSearchable<T> where T : class
    {
        // =============== METHODS ================

        T GetGroup();
    }
}
