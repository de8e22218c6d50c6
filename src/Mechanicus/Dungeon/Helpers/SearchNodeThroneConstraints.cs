/*
 * Tells whether any throne in Search.NodeThrones stores the given guid as its lordGuid. It scans
 * the thrones and stops at the first match.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System;

    public static class SearchNodeThroneConstraints
    {
        public static bool HasLord(Guid guid)
        {
            // Guid.Empty never counts as a lord, even when a throne stores it.
            if (guid == Guid.Empty)
            {
                return false;
            }

            foreach (NodeThrone nodeThrone in Search.NodeThrones.GetAll())
            {
                if (nodeThrone.data.lordGuid == guid)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
