/*
 * Saved value that moves its data from an old object into a new one.
 */
namespace Mechanicus.Saves
{
    public interface ISavedInjectable
    {
        // =============== METHODS ================

        void Inject(ISavedInjectable oldObj, ISavedInjectable newObj);
    }
}
