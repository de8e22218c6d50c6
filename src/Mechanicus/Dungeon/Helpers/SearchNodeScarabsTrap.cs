/*
 * Searches scarab trap nodes drawn from Search.NodeScarabsTrap. Check accepts every candidate, so
 * any narrowing has to come from added constraints.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System;
    using System.Collections.Generic;

    public class SearchNodeScarabsTrap : Search<NodeScarabsTrap>
    {
        protected override IEnumerable<NodeScarabsTrap> GetObjects()
        {
            return Search.NodeScarabsTrap.GetAll();
        }

        protected override Boolean Check(NodeScarabsTrap obj)
        {
            return true;
        }
    }
}
