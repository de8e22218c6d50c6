/*
 * Object identified by a Guid returned from GetGuid.
 */
using System;

namespace Mechanicus.Saves
{
    public interface IObjectUnique
    {
        // =============== METHODS ================

        Guid GetGuid();
    }
}
