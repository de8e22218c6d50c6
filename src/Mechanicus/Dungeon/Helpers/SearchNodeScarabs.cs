/*
 * Searches scarab nodes drawn from Search.NodeScarabs. Check accepts every candidate, so filtering
 * comes entirely from constraints added by callers such as SearchNodeScarabsFactory.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System;
    using System.Collections.Generic;

    public class SearchNodeScarabs : Search<NodeScarabs>
    {
        protected override IEnumerable<NodeScarabs> GetObjects()
        {
            return Search.NodeScarabs.GetAll();
        }

        protected override Boolean Check(NodeScarabs obj)
        {
            
            return true;
        }
    }
}
