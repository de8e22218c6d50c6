/*
 * Lazily yields scarab traps whose grid node is not shared with any alive, active scarab group.
 * GetAll collects the traps with no constraints, and GetAllAvailable screens each one in turn.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;

    public static class SearchNodeScarabsTrapFactory
    {
        private static IList<NodeScarabsTrap> GetAll()
        {
            SearchNodeScarabsTrap search = new SearchNodeScarabsTrap();
            search.Start();
            return search.GetResult();
        }

		public static IEnumerable<NodeScarabsTrap> GetAllAvailable()
		{
			foreach (NodeScarabsTrap scarabsTrap in GetAll())
			{
				bool available = true;
				// The scarab query runs again for each trap, as iteration reaches it.
				foreach (NodeScarabs scarabs in SearchNodeScarabsFactory.GetAllActiveAlive())
				{
					// A trap counts as taken as soon as one group's grid node is == to its own, so
					// the inner loop stops there.
					if (scarabs.Node.data.GetGridNode() == scarabsTrap.Node.data.GetGridNode())
					{
						available = false;

						break;
					}
				}

				if (available)
				{
					yield return scarabsTrap;
				}
			}
		}
	}

}
