using System.Collections.Generic;

namespace Mechanicus.Saves
{
    public interface ISaveable
    {
        // =============== METHODS ================

        IEnumerable<ISavedInjectable> GetData();

        /// <summary>
        /// Inject the savedData field at index in the object field specified in savedData
        /// </summary>
        void Inject(int index, ISavedInjectable data);

        /// <summary>
        /// Inject takes, as its index, a position in the sequence returned by GetData.
        /// </summary>
        bool IsSaveable();
    }
}
