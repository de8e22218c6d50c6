/*
 * Searches throne nodes drawn from Search.NodeThrones. Check accepts every candidate, so any
 * narrowing comes from constraints added by callers.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;
    using System;

    public class SearchNodeThrone : Search<NodeThrone>
    {
        protected override IEnumerable<NodeThrone> GetObjects()
        {
            return Search.NodeThrones.GetAll();
        }

        protected override Boolean Check(NodeThrone obj)
        {
            return true;
        }
    }
}
