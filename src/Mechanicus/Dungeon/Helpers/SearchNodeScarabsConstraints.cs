/*
 * Treats a scarab group as full only when GetScarabsCount is exactly 4, so a count of 3 or 5 gives
 * false.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;
    using System;

    public static class SearchNodeScarabsConstraints
    {
        public static Boolean IsFullGroup(NodeScarabs scarabs)
        {
            if (scarabs.GetScarabsCount() == 4)
            {
                return true;
            }

            return false;
        }
    }
}
